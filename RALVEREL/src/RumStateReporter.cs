/*
 * Reports the state inherited from TestUnitRunner as a RUM HTTP-request log in the test feature
 * group, carrying ResultObj and Flags and the HTTP method given at construction.
 */
using System;
using UnityEngine;

public class RumStateReporter : TestUnitRunner
{
	private HttpMethod2 _mode;
	public RumStateReporter(HttpMethod2 mode)
	{
		_mode = mode;
	}
	public void LogTestResult()
	{
		// Succeeded is sent through SendRumLogNow and Failed through SendRumLog; any other state
		// sends nothing.
		switch (EventState)
		{
		case StepStatus.Succeeded:
			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateHttpRequestLog(FeatureGroups.FeatureFlag.GROUP_TEST, ProjectExtensions.ToHttpMethod(_mode), StepStatus.Succeeded).AddData("TestResult", ResultObj).AddJsonToken("Flags", Flags), false);
			break;
		case StepStatus.Failed:
			ProjectExtensions.SendRumLog(RALVEREL.Rum.RumLogData.CreateHttpRequestLog(FeatureGroups.FeatureFlag.GROUP_TEST, ProjectExtensions.ToHttpMethod(_mode), StepStatus.Failed).AddData("TestResult", ResultObj).AddJsonToken("Flags", Flags), false);
			break;
		}
	}
	protected override string GetUnitKey(VendorCode vendorCode, DomainType domainType)
	{
		return EnvironmentExtensions.ToFeatureFlag(vendorCode, domainType).ToString();
	}
}
