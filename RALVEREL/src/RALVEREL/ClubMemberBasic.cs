/*
 * Holds Inspector-assigned references to the widgets of one club member row and exposes them
 * read-only through properties and getter methods. The widgets are an avatar, nickname and ID
 * texts, a chip icon and amount, permission and restriction markers, and two groups of info
 * bubbles. Nothing here writes member data, so callers fill the widgets through these references.
 * Clear resets the row to a blank state: texts are emptied, the chip icon and both markers are
 * hidden, and the avatar and all six bubbles are cleared.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class ClubMemberBasic : UIMonoBehaviour
	{
		[SerializeField] private UIAvatar _uiAvatar;
		[SerializeField] private Text _textNickname;
		[SerializeField] private Text _textId;
		
		[SerializeField] private GameObject _chipIconObj;
		[SerializeField] private Text _textChip;

		[SerializeField, Header("Restrict")] private GameObject _permissionObj;
		[SerializeField] private GameObject _restrictObj;
		
		
		[SerializeField, Header("Info")] private ClubMemberInfoBubble _info1SuperAgent;
		[SerializeField] private ClubMemberInfoBubble _info1Agent;
		[SerializeField] private ClubMemberInfoBubble _info1Club;
		
		[SerializeField] private ClubMemberInfoBubble _info2Alias;
		[SerializeField] private ClubMemberInfoBubble _info2SuperAgent;
		[SerializeField] private ClubMemberInfoBubble _info2Agent;

		public UIAvatar UIAvatar => _uiAvatar;
		public Text TextNickname => _textNickname;
		public Text TextId => _textId;
		
		
		public GameObject ChipIconObj => _chipIconObj;
		public Text TextChip => _textChip;
		
		public GameObject PermissionObj => _permissionObj;
		public GameObject RestrictObj => _restrictObj;

		public ClubMemberInfoBubble Info1SuperAgent => _info1SuperAgent;
		public ClubMemberInfoBubble Info1Agent => _info1Agent;
		public ClubMemberInfoBubble Info1Club => _info1Club;
		public ClubMemberInfoBubble Info2Alias => _info2Alias;
		public ClubMemberInfoBubble Info2SuperAgent => _info2SuperAgent;
		public ClubMemberInfoBubble Info2Agent => _info2Agent;

		/// <summary>
		/// Several getters below return the same field as a property above. For example,
		/// GetAvatarComponent, GetAvatarView and UIAvatar all yield _uiAvatar, so reassigning one
		/// serialized field changes what every accessor for it returns.
		/// </summary>
		public UIAvatar GetAvatarComponent() => _uiAvatar;
		public UIAvatar GetAvatarView() => _uiAvatar;

		public Text GetNicknameText() => _textNickname;
		public Text GetNicknameLabel() => _textNickname;
		public Text GetNicknameDisplay() => _textNickname;

		public GameObject GetChipIconObject() => _chipIconObj;
		public GameObject GetChipIconGameObject() => _chipIconObj;
		public Text GetChipTextComponent() => _textChip;

		public ClubMemberInfoBubble GetInfo1SuperAgentBubble() => _info1SuperAgent;
		public ClubMemberInfoBubble GetInfo1ClubBubble() => _info1Club;
		public ClubMemberInfoBubble GetClubBubbleInfo1() => _info1Club;
		public ClubMemberInfoBubble GetInfo2AliasBubble() => _info2Alias;
		public ClubMemberInfoBubble GetAliasBubbleInfo2() => _info2Alias;
		public ClubMemberInfoBubble GetInfo2SuperAgentBubble() => _info2SuperAgent;

		/// <summary>
		/// Dereferences every serialized reference without a null check, so each one must be
		/// assigned in the Inspector or Clear throws. The chip icon and both markers end up hidden
		/// and have to be re-activated by whatever fills the row next.
		/// </summary>
		public void Clear()
		{
			_uiAvatar.Clear();
			_textNickname.text = string.Empty;
			_textId.text = string.Empty;
			
			_chipIconObj.SetActive(false);
			_textChip.text = string.Empty;
			
			_permissionObj.SetActive(false);
			_restrictObj.SetActive(false);
			
			_info1SuperAgent.Clear();
			_info1Agent.Clear();
			_info1Club.Clear();
			
			_info2Alias.Clear();
			_info2SuperAgent.Clear();
			_info2Agent.Clear();
		}
	}
}
