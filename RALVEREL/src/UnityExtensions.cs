using System;
using UnityEngine;
using UnityEngine.EventSystems;

public static class UnityExtensions
{
    /// <summary>
    /// Returns this UnityEngine.Object only if it exists, otherwise returns null.
    /// </summary>
    /// <param name="obj">UnityEngine.Object</param>
    public static T ToExisting<T>(this T obj) where T : UnityEngine.Object
    {
        // Turns a destroyed object into a real null so ?. and ?? behave as expected.
        return IsValid(obj) ? obj : default(T);
    }

    /// <summary>
    /// If there is a AddSelf component attached, return that component. Other Adds the component instance and returns.
    /// </summary>
    public static T GetOrAddComponent<T>(this Component component) where T : Component
    {
        T found = component.GetComponent<T>();
        return found != null ? found : component.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Checks whether the object reference is null.
    /// </summary>
    /// <param name="obj">UnityEngine.Object</param>
    /// <returns>True if this object reference is null, false otherwise.</returns>
    public static bool IsNull(this UnityEngine.Object obj)
    {
        // The cast skips Unity's overloaded ==, so a destroyed but still referenced object is not
        // null here.
        return (object)obj == null;
    }

    /// <summary>
    /// Add Event Handler to EventTrigger.
    /// Supports only EventTriggerType.IPointer--X Event Handler.
    /// </summary>
    /// <param name="eventType">SupportOnly EventTriggerType.IPointer--X</param>
    /// <param name="inputButton">SupportOnly InputButton Left, Middle, Right</param>
    public static void AddTriggerListener(this EventTrigger eventTrigger, EventTriggerType eventType, PointerEventData.InputButton inputButton, Action call)
    {
        var entry = new EventTrigger.Entry();
        entry.eventID = eventType;
        // Only pointer events from the chosen button invoke the call; other event data is ignored.
        entry.callback.AddListener(delegate (BaseEventData evt) {
            var ptrEvent = evt as PointerEventData;
            if (ptrEvent != null && ptrEvent.button == inputButton)
                call?.Invoke();
        });

        // Each call adds a new entry, so registering twice invokes the action twice.
        eventTrigger.triggers.Add(entry);
    }

    /// <summary>
    /// Adds this component instance if it does not exist to this game object.
    /// </summary>
    public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
    {
        T component = gameObject.GetComponent<T>();
        return component != null ? component : gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Exist and return true if the object exists, false if?the object does not exist or has already been destroyed.
    /// </summary>
    /// <param name="obj">UnityEngine.Object</param>
    /// <returns>True if this object still exists.</returns>
    public static bool IsAlive(this UnityEngine.Object obj)
    {
        // The first check uses Unity's overloaded equality, and the implicit bool conversion also
        // returns false for destroyed objects.
        return obj != null && obj;
    }

    /// <summary>
    /// Returns true if the object exists.
    /// For a more detailed reply, use this.IsAlive().
    /// </summary>
    /// <param name="obj">UnityEngine.Object</param>
    /// <returns>True if this object still exists, false if not or has already been destroyed.</returns>
    public static bool IsValid(this UnityEngine.Object obj)
    {
        // Implicit bool conversion is false for null and for destroyed objects.
        return obj;
    }

    /// <summary>
    /// Sets the active state of the game object only if it differs from the current one.
    /// </summary>
    public static void SetActiveIfChanged(this GameObject gameObject, bool active)
    {
        // Skips SetActive when the state is unchanged, so OnEnable and OnDisable are not triggered
        // again.
        if (active != gameObject.activeSelf)
            gameObject.SetActive(active);
    }
}
