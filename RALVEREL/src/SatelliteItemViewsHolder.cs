/*
 * Feeds list-row data into scroll-view rows and tallies the outcomes of a set of asynchronous test
 * units. Each bind-style method of SatelliteItemViewsHolder casts the model to OpenTourInfoItem
 * and passes the row index and its _data to the SatelliteItemMain on the row's root. The
 * type-check methods accept only that exact type. TestUnitRunner stores units under a vendor code
 * and domain type pair. ExecuteAsync waits for them, then Calculate folds each result into
 * ResultObj, Flags and EventState.
 */
using System;
using Com.TheFallenGames.OSA.Core;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json.Linq;

public class SatelliteItemViewsHolder : Com.TheFallenGames.OSA.Core.BaseItemViewsHolder
{
    /// <summary>
    /// Not read or written by any method of this class.
    /// </summary>
    public RALVEREL.SatelliteScroll _parent;

    public void BindItem(CachedTypeBase3 model) {
        // The as cast yields null for any other model type, and the next line then throws
        // NullReferenceException on item._data. A root without a SatelliteItemMain throws the same
        // way.
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public void UpdateDisplay(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public bool CanHandleType(Type modelType) {
        // Exact type match: a subclass of OpenTourInfoItem returns false here, although the cast
        // in the bind methods would accept it.
        return modelType == typeof(OpenTourInfoItem);
    }

    public void RefreshDisplay(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public void RebindItem(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    /// <summary>
    /// Gathers only what the base class collects.
    /// </summary>
    public override void CollectViews() {
        base.CollectViews();
    }

    public void ApplyDisplay(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public bool IsItemType(Type modelType) {
        return modelType == typeof(OpenTourInfoItem);
    }

    public void BindDetails(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public void ReloadItem(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public void BindSummary(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public SatelliteItemViewsHolder()
    {
    }

    public bool AcceptsType(Type modelType) {
        return modelType == typeof(OpenTourInfoItem);
    }

    public void RenderDisplay(CachedTypeBase3 model) {
        OpenTourInfoItem item = model as OpenTourInfoItem;
        root.GetComponent<RALVEREL.SatelliteItemMain>().SetDisp(ItemIndex, item._data);
    }

    public bool SupportsType(Type modelType) {
        return modelType == typeof(OpenTourInfoItem);
    }
}

public abstract class TestUnitRunner
{
    public int Flags { get; private set; }

    /// <summary>
    /// Its result becomes the property name in ResultObj, so two pairs mapping to one key make
    /// JObject.Add throw.
    /// </summary>
    protected abstract string GetUnitKey(VendorCode vendorCode, DomainType domainType);

    public async UniTask ExecuteAsync()
    {
        foreach (var unit in _unitDict.ToList())
        {
            // Units are awaited one at a time, so Calculate runs only after each has completed.
            await unit.WaitUntilDoneAsync();
        }

        Calculate();
    }

    public void RecordResult(OperationResult2 result, string key, int flag,
                             JObject detail)
    {
        ResultObj.Add(key, detail);

        // Example: units with flags 1 and 4 succeed and one with flag 2 fails, giving Flags = 5.
        if (result == OperationResult2.Succeeded)
            Flags |= flag;
    }

    private void Calculate()
    {
        // Both values are reset before the pass: the state starts as succeeded and is lowered by
        // any unit that did not succeed.
        EventState = StepStatus.Succeeded;
        Flags = 0;

        _unitDict.ForEach((endpoint, domainType, unit) =>
                              {
                                  var tempJObject = new JObject();
                                  // A unit property also named EventState would make the later Add
                                  // throw on the duplicate name.
                                  tempJObject.Add("EventState", unit.Result.ToString());
                                  foreach (var item in unit.Properties)
                                  {
                                      tempJObject.Add(item.First, item.Second);
                                  }

                                  RecordResult(unit.Result, GetUnitKey(endpoint, domainType),
                                               (int) EnvironmentExtensions.ToServerTypeFlags(endpoint, domainType),
                                               tempJObject);

                                  // Unset, Failed and Canceled mark the run as failed.
                                  switch (unit.Result)
                                  {
                                      case OperationResult2.None:
                                      case OperationResult2.Failed:
                                      case OperationResult2.Canceled:
                                          // Only ever set to Failed here, so one failing unit
                                          // keeps the run failed whatever the order.
                                          EventState = StepStatus.Failed;
                                          break;
                                  }
                              });
    }

    protected StepStatus EventState { get; private set; }

    public void AddUnit(VendorCode vendorCode, DomainType domainType, TestUnit unit)
    {
        _unitDict.Add2(vendorCode, domainType, unit);
    }

    protected DoubleKeyDictionary< VendorCode, DomainType, TestUnit > _unitDict = new DoubleKeyDictionary< VendorCode, DomainType, TestUnit >();
    /// <summary>
    /// Not cleared by Calculate, so keys accumulate across runs, and JObject.Add rejects a repeated
    /// key.
    /// </summary>
    protected readonly JObject ResultObj = new JObject();
}
