/*
 * Empty MonoBehaviour with no fields or logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using MPUIKIT;

namespace RALVEREL
{
	public class InGameTournamentDetail : MonoBehaviour
	{
	
	}
}
