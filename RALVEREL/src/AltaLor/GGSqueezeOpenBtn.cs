using RALVEREL;
using UnityEngine;

namespace AltaLor
{
	/// <summary>
	/// Open button shown beside a squeezed card, with the action timer's ring.
	/// </summary>
	public class GGSqueezeOpenBtn : MonoBehaviour
	{
		[SerializeField]
		private FillCircleTimer _timer;

		/// <summary>
		/// A null timer (InitSqueeze's default) leaves the ring as it is.
		/// </summary>
		public void InitTimer(PokerPackets._s_timer timer)
		{
			if (null != timer && null != _timer)
			{
				_timer.PlayFillCircleTimer(timer);
			}
		}
	}
}
