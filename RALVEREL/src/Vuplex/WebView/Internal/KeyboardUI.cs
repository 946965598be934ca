using System;
using UnityEngine;
using UnityEngine.UI;
using Vuplex.WebView;
using Object = System.Object;
 
namespace Vuplex.WebView.Internal { 
internal partial class KeyboardUI {
}
 
}
