/*
 * Copies hardware details from Unity's SystemInfo into string properties that only
 * CollectDeviceInfo can set. Until that call, every property and every Read/Peek accessor returns
 * null. CollectFullDeviceInfo does nothing beyond calling CollectDeviceInfo.
 */
using UnityEngine;

public class DeviceInfo
{

    #region Property

    // -> System 정보
    private string _deviceModel;

    public string DeviceModel
    {
        get { return _deviceModel; } private set { _deviceModel = value; }
    }
    // -> System 정보
    private string _deviceType;

    public string DeviceType
    {
        get { return _deviceType; } private set { _deviceType = value; }
    }
    // -> System 정보
    private string _deviceName;

    public string DeviceName
    {
        get { return _deviceName; } private set { _deviceName = value; }
    }
    // -> 그래픽 카드 메모리 크기(MB)
    private string _graphicsMemorySize;

    public string GraphicsMemorySize
    {
        get { return _graphicsMemorySize; } private set { _graphicsMemorySize = value; }
    }
    // -> 최대 텍스쳐 사이즈
    private string _maxTextureSize;

    public string MaxTextureSize
    {
        get { return _maxTextureSize; } private set { _maxTextureSize = value; }
    }
    // -> 시스템 메모리 크기(MB)
    private string _systemMemorySize;

    public string SystemMemorySize
    {
        get { return _systemMemorySize; } private set { _systemMemorySize = value; }
    }
    #endregion

    public string ReadDeviceModel()
    {
        return _deviceModel;
    }

    /// <summary>
    /// ReadDeviceTypeValue, PeekDeviceType and ReadDeviceKind all return the same cached
    /// _deviceType that DeviceType exposes.
    /// </summary>
    public string ReadDeviceTypeValue()
    {
        return _deviceType;
    }

    public string PeekDeviceType()
    {
        return _deviceType;
    }

    public string ReadDeviceKind()
    {
        return _deviceType;
    }

    /// <summary>
    /// Both texture readers return the cached string and do not query SystemInfo again, so they
    /// reflect the last collection.
    /// </summary>
    public string ReadMaxTextureSize()
    {
        return _maxTextureSize;
    }

    public string ReadMaxTextureValue()
    {
        return _maxTextureSize;
    }

    public string ReadSystemMemorySize()
    {
        return _systemMemorySize;
    }

    // -> 기기 정보 초기화
    public void CollectDeviceInfo()
    {
        // Every value is stored through ToString: a graphicsMemorySize of 2048 becomes the text
        // "2048", and deviceType becomes its enum member name.
        DeviceModel = SystemInfo.deviceModel.ToString();
        DeviceType = SystemInfo.deviceType.ToString();
        DeviceName = SystemInfo.deviceName.ToString();
        GraphicsMemorySize = SystemInfo.graphicsMemorySize.ToString();
        MaxTextureSize = SystemInfo.maxTextureSize.ToString();
        SystemMemorySize = SystemInfo.systemMemorySize.ToString();
    }

    public void CollectFullDeviceInfo()
    {
        CollectDeviceInfo();
    }
}
