using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// スケールされない時間を参照するクラス
/// </summary>
public class GameTime
{
	/// <summary>
	/// スケールされない経過時間
	/// </summary>
	public static float Time
    {
        get
        {
            // Unaffected by Time.timeScale, so it keeps counting when the game is paused with a
            // scale of zero.
            return UnityEngine.Time.unscaledTime;
        }
    }

	/// <summary>
	/// スケールされない前フレームからの経過時間
	/// </summary>
	public static float deltaTime
    {
        get
        {
            // Real frame time even at a timeScale of zero, where Time.deltaTime would be zero.
            return UnityEngine.Time.unscaledDeltaTime;
        }
    }
}
