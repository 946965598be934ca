/*
 * Wraps one serialized Text label on a UI object derived from UIMonoBehaviour. The many accessors
 * all hand back that same Text. Each show or hide method sets the object's active state through
 * the base class's SetActive or ApplyActiveState, then empties the label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class ClubMemberInfoBubble : UIMonoBehaviour 
	{
		/// <summary>
		/// Must be assigned in the Inspector. Every show and hide method below writes _text.text
		/// and would throw NullReferenceException if it is null.
		/// </summary>
		[SerializeField]
		Text 					_text;
		public Text 			Text 			{ get { return _text; } }

		public Text GetLabelText () { return _text; }
		public Text FetchLabelText () { return _text; }
		public Text ObtainLabelText () { return _text; }
		public Text ResolveLabelText () { return _text; }
		public Text QueryLabelText () { return _text; }
		public Text ReadLabelText () { return _text; }
		public Text AccessLabelText () { return _text; }
		public Text PeekLabelText () { return _text; }

		/// <summary>
		/// Hides the object, then wipes the label. DeactivateBubble, HideAndClear, ConcealLabel and
		/// DimLabel do exactly the same.
		/// </summary>
		public void Clear()
		{
			SetActive(false);
			_text.text = string.Empty;
		}
	
		public void DeactivateBubble ()
		{
			SetActive ( 	false );
			_text.text = string.Empty;
		}
		
		/// <summary>
		/// The label is emptied after showing, so any text must be set after this call, not before.
		/// </summary>
		public void ShowAndClear ()
		{
			SetActive ( 	true );
			_text.text = string.Empty;
		}
		
		public void HideAndClear ()
		{
			SetActive ( 	false );
			_text.text = string.Empty;
		}
		
		public void DisableAndClear ()
		{
			ApplyActiveState ( 	false );
			_text.text = string.Empty;
		}
		
		public void ConcealLabel ()
		{
			SetActive ( 	false );
			_text.text = string.Empty;
		}
		
		public void DimLabel ()
		{
			SetActive ( 	false );
			_text.text = string.Empty;
		}
		
		/// <summary>
		/// ShowLabel and RevealBubble differ from ShowAndClear only in using ApplyActiveState
		/// instead of SetActive.
		/// </summary>
		public void ShowLabel ()
		{
			ApplyActiveState ( 	true );
			_text.text = string.Empty;
		}

		public void ConcealBubble ()
		{
			ApplyActiveState ( 	false );
			_text.text = string.Empty;
		}
		
		public void RevealBubble ()
		{
			ApplyActiveState ( 	true );
			_text.text = string.Empty;
		}
		
		public void DismissBubble ()
		{
			ApplyActiveState ( 	false );
			_text.text = string.Empty;
		}
	}
}
