using UnityEngine;
using UnityEngine.UI;
// ReSharper disable CheckNamespace

public class PopupStub : ItemSizeProvider
{
    public PopupStub()
    {
    }
}
