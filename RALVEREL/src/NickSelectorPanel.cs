/*
 * Builds a selectable list of nicknames from a JSON array and tracks which one the user picked.
 * The constructor deserializes the array, wraps each entry with the url, avatar kind and tier into
 * item data, and hands it all to the base list. Each row view model it creates sends clicks to
 * OnItemClick, which writes the chosen name into SelectNick and marks the matching rows as
 * selected. Changes to SelectNick toggle ContinueChooseCommand, and the selected-op getters read
 * back the Option of the first selected row.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using Newtonsoft.Json;
using UnityEngine.Events;
using System;
using System.Linq;

public class NickSelectorPanel : ItemListViewModel<ChooseItemViewModel>
{
    public ObsProperty<string> SelectNick=new ObsProperty<string>();
    public SimpleCommand ContinueChooseCommand;

    /// <summary>
    /// A blank string, or JSON that deserializes to null, returns early, which leaves the list
    /// empty and SelectNick unwatched. The keys nm, opt and nm_mig map onto SelectNickName, so
    /// [{"nm":"A","opt":1}] yields one item.
    /// </summary>
    public NickSelectorPanel(IServiceContainer container,string countryJson,string url, AvatarKind useType, TicketTier rank): base(container, -1L)
    {
        if (string.IsNullOrWhiteSpace(countryJson))
        {
            return;
        }

        SelectNickName[] selectNicks = JsonConvert.DeserializeObject<SelectNickName[]>(countryJson);
        if (selectNicks == null)
        {
            return;
        }

        var data = selectNicks.Select(x => new PlayerNickInfo(x, url, useType, rank)).ToArray();
        ApplyItemData(data.Length, 0, data);
        // Enables the continue command only while the chosen name is non-blank.
        SelectNick.ValueChanged +=(sender, args) =>
        {
            ContinueChooseCommand.Enabled = !string.IsNullOrWhiteSpace(SelectNick);
        };
    }

    private void OnItemClick(IClickableItem item)
    {
        var nickNameItem = item as ChooseItemViewModel;
        if (nickNameItem == null)
        {
            return;
        }

        // Option 0 takes nickName; any other value takes nickName_mig.
        SelectNick.Value = nickNameItem.Data.Option == 0 ? nickNameItem.Data.nickName : nickNameItem.Data.nickName_mig;
        // Rows are matched by nickName rather than by reference, so rows that share a name are all
        // marked selected and every other row is cleared.
        foreach (var i in Items)
        {
            i.IsSelect.Value = i.Data.nickName.Equals(nickNameItem.Data.nickName);
        }
    }

    /// <summary>
    /// All rows arrive at once from the constructor, so page requests load nothing.
    /// </summary>
    protected override void LoadPageData(int fi_p, int ls_p)
    { }

    /// <summary>
    /// Returns the Option of the first selected row, or 0 when none is selected; LookupSelectedOp
    /// and GetSelectedOpOrZero follow the same rule.
    /// </summary>
    public int FindSelectedOp()
    {
        foreach (var i in Items)
        {
            if (i.IsSelect)
            {
                return i.Data.Option;
            }
        }

        return 0;
    }

    public int LookupSelectedOp()
    {
        foreach (var i in Items)
        {
            if (i.IsSelect)
            {
                return i.Data.Option;
            }
        }

        return 0;
    }
    
    protected override ChooseItemViewModel CreateItemViewModel()
    {
        ChooseItemViewModel countryData = new ChooseItemViewModel(_container);
        // Hooks each created row's click into OnItemClick, so selection state is kept in this
        // panel.
        countryData.OnClickEvent.AddListener(OnItemClick);
        return countryData;
    }

    public int GetSelectedOpOrZero()
    {
        foreach (var i in Items)
        {
            if (i.IsSelect)
            {
                return i.Data.Option;
            }
        }

        return 0;
    }
    
    /// <summary>
    ///  現在の選択ニックネーム利用ステータスを取得
    /// </summary>
    public int GetSelectedOpOrOne()
    {
        // Runs the same scan but falls back to 1 when nothing is selected; ReadSelectedOpOrOne
        // behaves the same way.
        foreach (var i in Items)
        {
            if (i.IsSelect)
            {
                return i.Data.Option;
            }
        }

        return 1;
    }

    public int ReadSelectedOpOrOne()
    {
        foreach (var i in Items)
        {
            if (i.IsSelect)
            {
                return i.Data.Option;
            }
        }

        return 1;
    }

    /// <summary>
    /// JSON shape of one nickname entry. GetOp and ReadOp return the same field as Op, and
    /// SetNickName and SetOp write the fields behind NickName and Op.
    /// </summary>
    [Serializable]
    public class SelectNickName
    {
        private string _nickName;
        private int _op;

        [JsonProperty("nm")]
        public string NickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }

        [JsonProperty("opt")]
        public int Op
        {
            get { return _op; }
            set { _op = value; }
        }

        [JsonProperty("nm_mig")]
        public string NickNameMig { get; set; }

        public int GetOp()
        {
            return _op;
        }

        public void SetNickName(string value)
        {
            _nickName = value;
        }

        public int ReadOp()
        {
            return _op;
        }

        public void SetOp(int value)
        {
            _op = value;
        }
    }
}
