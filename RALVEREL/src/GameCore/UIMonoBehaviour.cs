/*
 * Base for UI components that exposes activation through IActivatableView and caches the
 * RectTransform. All active-state reads and writes go through Active, which checks that the
 * GameObject is still valid first, so a destroyed object reads as inactive and ignores writes.
 */
using UnityEngine;

namespace RALVEREL
{

	/// <summary> UI의 최상위 클래스 </summary>
	public class UIMonoBehaviour : MonoBehaviour, IActivatableView
	{
		#region CACHE VALUE -----------------------------//

		/// <summary> RectTransform 캐쉬용 </summary>
		private RectTransform _rectTransform;

		#endregion -------------------------------------//

		#region IActivatableView Members ----------------//

		GameObject IActivatableView.gameObject
		{
			get { return gameObject; }
		}

		public virtual bool IsActiveOrDestroyed()
		{
			// True for a destroyed object as well as an active one, unlike Active, which is false
			// for both destroyed and inactive objects.
			return !UnityExtensions.IsValid(gameObject) || gameObject.activeSelf;
		}

		public virtual void ApplyActiveState(bool isActive)
		{
			Active = isActive;
		}

		public virtual void SetActive(bool isActive)
		{
			Active = isActive;
		}

		Transform IActivatableView.transform
		{
			get { return transform; }
		}

		public bool activeSelf
		{
			get { return Active; }
		}

		#endregion -------------------------------------//

		#region PROPERTIES ------------------------------//

		/// <summary> 활성화 여부 </summary>
		public virtual bool Active
		{
			get { return UnityExtensions.IsValid(gameObject) && gameObject.activeSelf; }
			set
			{
				// SetActive is called only when the state actually changes.
				if (UnityExtensions.IsValid(gameObject) && gameObject.activeSelf != value) gameObject.SetActive(value);
			}
		}

		/// <summary> RectTransform을 찾는다. 캐쉬용 </summary>
		public RectTransform rectTransform
		{
			get
			{
				// Re-fetched whenever the cache is invalid; the cast gives null if the transform
				// is not a RectTransform.
				if (!UnityExtensions.IsValid(_rectTransform)) _rectTransform = transform as RectTransform;
				return _rectTransform;
			}
		}

		#endregion -------------------------------------//

		#region PRIVATE METHODS -------------------------//

		/// <summary> gameObject 반환, 프로퍼티속성 사용하지 않는다. </summary>
		private new GameObject gameObject
		{
			get { return base.gameObject; }
		}

		/// <summary> transform 반환, 프로퍼티속성 사용하지 않는다. </summary>
		private new Transform transform
		{
			get { return base.transform; }
		}

		#endregion -------------------------------------//

	}

}
