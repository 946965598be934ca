/*
 * Item view bound to a StageModel that holds serialized references to a container object, an arrow
 * object, an "on" object and separate on and off texts, and defines no behavior of its own.
 */
using RALVEREL;
using UnityEngine;
using System.Linq.Expressions;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using DG.Tweening;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail
{
    public class TourInfoDetailStageItemView : ViewBase<StageModel>
    {
        [SerializeField] GameObjectWrapper _go;
        [SerializeField] GameObjectWrapper _arrowGo;
        [SerializeField] GameObjectWrapper _onGo;
        [SerializeField] Text _onText;
        [SerializeField] Text _offText;
    }
}
