/*
 * Builds an InfoPopupModel for a TimeBankMode, with a translated title, two labelled rows filled
 * from args, and info text. Both handled modes read args[0] and args[1], so fewer than two args
 * throws. Any other mode gets an empty title, a null entry list and empty info. messageText is
 * always empty. timeValue and onConfirm are passed through unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

public static class PopupFactory
{

    public static InfoPopupModel CreatePopup(TimeBankMode mode, long timeValue = -1, System.Action onConfirm = null, params string[] args)
    {
        string title = string.Empty;
        string messageText = string.Empty;
        List<TitledContentModel> entryList = null;
        string messageInfo = string.Empty;

        switch (mode)
        {
            case TimeBankMode.VipRequired:
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_required_table");

                entryList = new List<TitledContentModel>
                {
                    new TitledContentModel(Singleton2<LocalizationManager>.Instance.Translate("label_required_vpip"), args[0]),
                    new TitledContentModel(Singleton2<LocalizationManager>.Instance.Translate("label_hand_threshold"), args[1]),
                };
                
                messageInfo = Singleton2<LocalizationManager>.Instance.Translate("msg_required_table");
                break;
            }

            case TimeBankMode.CallTime:
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_calltime_popup");

                entryList = new List<TitledContentModel>
                {
                    new TitledContentModel(Singleton2<LocalizationManager>.Instance.Translate("label_calltime_condition_met"), args[0]),
                    new TitledContentModel(Singleton2<LocalizationManager>.Instance.Translate("label_calltime_release_after"), args[1]),
                };

                var infoText1 = Singleton2<LocalizationManager>.Instance.Translate("label_calltime_popup_info_01");
                var infoText2 = Singleton2<LocalizationManager>.Instance.Translate("label_calltime_popup_info_02");
                // The two info texts are joined with a blank line between them.
                messageInfo = $"{infoText1}\n\n{infoText2}";
                break;
            }
        }
            
        // The default timeValue of -1 reaches the model unchanged when the caller gives none.
        return new InfoPopupModel(ContextHelper.GetServiceContainer(), title, entryList, messageText, messageInfo, onConfirm, timeValue);
    }
}
