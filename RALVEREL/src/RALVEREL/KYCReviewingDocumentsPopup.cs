/*
 * Shows the KYC reviewing-documents popup, whose confirm button uses the same close path as any
 * other close. Closing plays the click sound, sends a profile KYC request, closes whichever of the
 * three earlier KYC popups are open, opens the refer-a-friend popup when the referral flag is set,
 * and only then runs the base close.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
public class KYCReviewingDocumentsPopup : FullPopupMonoBehaviour
{
    [SerializeField]
    private Button _confirmButton;
    public override PopupType2 PopupType => PopupType2.KYCReviewingDocuments;
    protected override void Awake()
    {
        base.Awake();
        // Confirm has no separate handler; it runs the full close cascade.
        _confirmButton.onClick.AddListener(OnClickClose);
    }
    /// <summary>
    /// Closing this popup also closes any open verify, proof and check-information popups so the
    /// whole verification flow ends together.
    /// </summary>
    public override void OnClickClose()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
        NetworkHub.Sender.GetProfileKyc();
        // Each lookup is independent, so any mix of the three popups may be open, and only those
        // found get closed.
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<KycVerifyYourIdentityPopup>(PopupType2.KYCVerifyYourIdentity, out KycVerifyYourIdentityPopup kycVerifyYourIdentityPopup))
        {
            kycVerifyYourIdentityPopup.OnClickClose();
        }
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<KycProofOfIdentityPopup>(PopupType2.KYCProofYourIdentity, out KycProofOfIdentityPopup kycProofOfIdentityPopup))
        {
            kycProofOfIdentityPopup.OnClickClose();
        }
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<KycCheckInformationPopup>(PopupType2.KYCCheckInformation, out KycCheckInformationPopup kycCheckInformationPopup))
        {
            kycCheckInformationPopup.OnClickClose();
        }

        // The referral reward popup opens before this popup's own base close runs.
        if (FSMonoSingleton<DataManager>.Instance.refer_gift_info.show_referee_yn)
        {
            Singleton2<PopupManager3>.Instance.OpenReferAFriend(FSMonoSingleton<DataManager>.Instance.refer_gift_info.referee_reward_cnt);
        }

        // The base close runs last, after the cascade and the referral popup.
        base.OnClickClose();
    }
}
}
