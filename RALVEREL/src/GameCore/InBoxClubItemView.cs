/*
 * Draws one inbox row for a club chat message in a fitted scroll list. BindRowFields feeds the
 * view model's Data into the view's own Data property, the sender name into the from text, and the
 * club info time into the date text through a local-time converter. Assigning Data picks which
 * sender object to show (club image, avatar or union logo) from the sender type and fills it. It
 * then looks up the title and description for the message and writes them into the title and
 * message texts.
 */
using System;
using System.Linq.Expressions;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding.Converters;

namespace RALVEREL
{
    public class InBoxClubItemView : LoxodonOSAScrollItemFitterView<ClubChatItemViewModel>
    {
        [SerializeField]
        private GameObject _unionLogo;
        [SerializeField]
        private GameObject _clubGo;
        [SerializeField]
        private ClubImage _clubImage;
        [SerializeField]
        private GameObject _avatarGo;
        [SerializeField]
        private UIAvatar _avatarUi;
        [SerializeField]
        private Text _fromText;
        [SerializeField]
        private Text _dateText;
        [SerializeField]
        private Text _titleText;
        [SerializeField]
        private Text _msgText;
        
        /// <summary>
        /// Every binding is one-way, so only view-model changes reach the view; the date is
        /// converted by FormatterRegistry.LocalTime before it is shown.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<ClubChatItemViewModel>, ClubChatItemViewModel> bindingSet)
        {
            // Binding the view's own Data property makes each new view-model Data run the setter
            // below, which does the icon and text work the simple text bindings cannot.
            bindingSet.Bind<InBoxClubItemView>(this).For(x => x.Data).To(vm => vm.Data).OneWay();
            bindingSet.Bind(_fromText).For(v => v.text).To(vm => vm.From).OneWay();
            bindingSet.Bind<Text>(_dateText).For(v => v.text).To(vm => vm.Data.ClubInfo.time).WithConversion(FormatterRegistry.LocalTime).OneWay();
        }

        private ClubInfoMessage _data;

        public ClubInfoMessage Data
        {
            get { return _data; }
            set 
            { 
                // The field is stored before the null check, so Data returns the new message even
                // when it has no club info, and the row keeps whatever it showed before.
                _data = value;

                var club = _data.ClubInfo;
                if (club == null)
                {
                    return;
                }
                
                // Each branch makes exactly one of the three sender objects active; any sender
                // type other than club, system or send_union falls to the last branch and is drawn
                // as a user avatar.
                if (MessageSender.club == club.sender_ty)
                {
                    _clubGo.SetActive(true);
                    _avatarGo.SetActive(false);
                    _unionLogo.SetActive(false);

                    // The active states are set regardless, but the image or avatar content is
                    // filled only when that component is valid.
                    if (UnityExtensions.IsValid(_clubImage))
                    {
                        _clubImage.SetClubImage(0, club.img);
                    }
                }
                else if (MessageSender.system == club.sender_ty)
                {
                    _clubGo.SetActive(false);
                    _avatarGo.SetActive(true);
                    _unionLogo.SetActive(false);

                    if (UnityExtensions.IsValid(_avatarUi))
                    {
                        // System messages show a fixed profile image with no tier instead of
                        // sender data.
                        _avatarUi.SetProfileImage(new ProfileImage("ggi_alrano_inbox_icon", TicketTier.none));
                    }
                }
                else if (MessageSender.send_union == club.sender_ty)
                {
                    _clubGo.SetActive(false);
                    _avatarGo.SetActive(false);
                    _unionLogo.SetActive(true);
                }
                else
                {
                    _clubGo.SetActive(false);
                    _avatarGo.SetActive(true);
                    _unionLogo.SetActive(false);

                    if (UnityExtensions.IsValid(_avatarUi))
                    {
                        _avatarUi.SetProfileImage(new ProfileImage(club, club.user_membership));
                        _avatarUi.SetNickName(club.name);
                    }
                }

                // The texts are overwritten only when the lookup succeeds; otherwise they keep the
                // values from an earlier message.
                if(NumberFormatting.TryGetInboxText(club, out string title, out string desc))
                {
                    // For string codes 385 and 402 the description is split into lines and the
                    // third line, if present, is shortened to the message text width with "..."
                    // added. For example, four lines in gives line index 2 cut down, and all four
                    // lines are joined again with the platform newline.
                    if(club.string_code == 385 || club.string_code == 402)
                    {
                        string[] strs = desc.Split(Environment.NewLine, StringSplitOptions.None);
                        if(strs.Length >= 3)
                        {
                            strs[2] = UiTextHelpers.TruncateToWidth(_msgText, strs[2], "...");
                            desc = string.Join(Environment.NewLine, strs);
                        }
                    }

                    _titleText.text = title;
                    _msgText.text = desc;
                }
            }
        }
    }
}
