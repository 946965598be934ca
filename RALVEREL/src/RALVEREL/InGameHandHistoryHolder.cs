using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL{
    /// <summary>
    /// Holds the UI references for one row of in-game hand history.
    /// </summary>
    public class InGameHandHistoryHolder : MonoBehaviour
{
    // 아바타 이미지
    [SerializeField] public UIAvatar _avatarUi;

    // 닉네임
    [SerializeField] public Text _nickname_text;

    /// <summary>
    /// One text per position display slot.
    /// </summary>
    [SerializeField] public Text[] _position_text;

    // 남의 카드 BG
    [SerializeField] public GameObject _other_obj;

    // 내 카드 BG
    [SerializeField] public GameObject _mine_obj;

    [SerializeField] public Text[] _commonTexts;
}
}
