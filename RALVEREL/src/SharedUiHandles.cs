/*
 * Plain holder for shared splash, viewport, vibration, sound and error-reporting handles; it has
 * no logic.
 */
using UnityEngine;

public class SharedUiHandles
{
	public Canvas SplashCanvas;

	public IVibrationHandler Vibrate;

	public ISoundVolumeControl Sound;

	public RALVEREL.Splash.SplashGraphics SplashGraphics;

	public RectTransform Viewport;

	public IErrorReporter ExceptionHandler;

	public RALVEREL.Splash.SplashSkipDim SplashSkipDim;
}
