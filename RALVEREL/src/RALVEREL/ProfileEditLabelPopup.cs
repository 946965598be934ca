using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The table's label editor: one item a label (1 to 10) with its name and colours, the player's label ticked.
    /// Confirm saves the names and, when another label is ticked, puts it on the player.
    /// </summary>
    public class ProfileEditLabelPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField]
        private ProfileEditLabelItem[] _items;

        private long _user_no = 0;

        private int _label_idx = 0;

        public override PopupType2 PopupType => PopupType2.InGameProfileEditLabel;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            _user_no = _vParam.GetLong("user_no");
            _label_idx = _vParam.GetInt("label_idx");
            // Item i is label number i + 1; its name is entry i of the names the server keeps.
            for (int i = 0; i < _items.Length; ++i)
            {
                _items[i].Init(i + 1 == _label_idx, FSMonoSingleton<DataManager>.Instance.get_profile_label(i),
                    ColorPalettes.SOColor.GetLabelTagColor(i + 1), ColorPalettes.SOColor.GetLabelTagLineColor(i + 1));
            }

            return true;
        }

        protected override void HandleConfirm()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // The first ticked item is the player's label; none ticked clears it to 0.
            int label_idx = 0;
            List<ClubPackets.P_Profile_Label> labels = new List<ClubPackets.P_Profile_Label>();
            for (int i = 0; i < _items.Length; ++i)
            {
                if (_items[i].GetLabel(out string name) && 0 == label_idx)
                {
                    label_idx = i + 1;
                }
                labels.Add(new ClubPackets.P_Profile_Label { label_num = (byte)(i + 1), label_name = name });
            }

            NetworkHub.Sender.SaveProfileLabels(_gcKey, labels);
            if (label_idx != _label_idx)
            {
                NetworkHub.Sender.EditProfileGamePlayerLabel(_gcKey, _user_no, (byte)label_idx);
            }

            ClosePopup();
        }
    }
}
