/*
 * Switches one Behaviour of type T on the same GameObject on and off for splash use. Awake finds
 * the component, applies the serialized start state and then sets Awaked. On and Off do nothing
 * once disposal has begun, and they write enabled only when it would change.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Splash
{
   /// <summary>
   /// Splash에서 사용할 그래픽(ex: Text) 단일 제어 용도
   /// </summary>
   public class SplashGraphic<T> : DisposableMonoBehaviour, IToggleSwitch where T : UnityEngine.Behaviour 
   {
      [SerializeField] 
      private bool _enableOnAwake = false;

      protected T _component;

      public bool Awaked = false;
      
      public virtual void On()
      {
         if (_disposing)
            return;
         
         if (!_component.enabled)
            _component.enabled = true;
      }
      
      public virtual void Off()
      {
         if (_disposing)
            return;
         
         if (_component.enabled)
            _component.enabled = false;
      }
      
      protected virtual void Awake()
      {
         _component = GetComponent<T>();
         
         if (_enableOnAwake)
            On();
         else
            Off();

         // Awaked lets callers check that the component lookup has already run before they call On
         // or Off.
         Awaked = true;
      }
   }
}
