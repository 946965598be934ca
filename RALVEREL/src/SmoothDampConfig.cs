/*
 * Holds a smoothing rate and two snap thresholds; CreateDefault returns the field defaults.
 */
using UnityEngine;

public class SmoothDampConfig
{
	public static SmoothDampConfig CreateDefault() => new SmoothDampConfig();

	// 數值設定 平均在 0.1 ~ 0.3 之間
	public float mSmoothDumpRate  = 0.3f;

	// 數值設定
	public float mSnapFinishThreshold = 0.01f;

    public float mSnapVecThreshold = 145;
}
