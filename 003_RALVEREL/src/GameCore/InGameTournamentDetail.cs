using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using MPUIKIT;
using Coffee.UI;

namespace RALVEREL
{
	/// <summary>
	/// Component with no members.
	/// </summary>
	public class InGameTournamentDetail : MonoBehaviour
	{
	
	}
}
