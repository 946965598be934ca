/*
 * A component that requires a Reporter on its object and only holds a serialized TextMeshPro text
 * reference.
 */
using TMPro;
using UnityEngine;

namespace UnityLogsViewer
{
	[RequireComponent(typeof(Reporter))]
	public class FpsViewer : MonoBehaviour
	{
		#region Unity Functions
		[SerializeField] TextMeshProUGUI _text;

		#endregion
	}
}
