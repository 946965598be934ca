/*
 * An InputField that joins a tab order and reports when editing finishes. While playing, a
 * non-negative _tab_order makes enabling enroll the field with the shared InputTabController,
 * disabling remove it, and selecting update the controller's current index. OnUpdateSelected
 * replaces the base key handling: it drains queued IMGUI events and feeds key presses to
 * KeyPressed. When a press yields Finish, it raises onKeyboardDone, ends editing and clears the
 * selection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class GGSubmitInputField : InputField
{
    [Serializable]
    public class KeyboardDoneEvent : UnityEvent { }
    [SerializeField] KeyboardDoneEvent m_keyboardDone = new KeyboardDoneEvent();
    /// <summary>
    /// -1 keeps the field out of tab handling; 0 or more is its place in the order.
    /// </summary>
    public int _tab_order = -1;
    public KeyboardDoneEvent onKeyboardDone
    {
        get { return m_keyboardDone; }
        set { m_keyboardDone = value; }
    }
    
    Event m_ProcessingEvent = new Event();

    protected override void OnEnable()
    {
        base.OnEnable();
        
        if(Application.isPlaying != true)
        {
            return;
        }

        // tab setting.
        if(0 <= _tab_order)
        {
            Singleton2<InputTabController>.Instance.EnrollPrimaryInput(_tab_order, this);
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        
        if(Application.isPlaying != true)
        {
            return;
        }

        // tab setting.
        if(0 <= _tab_order)
        {
            Singleton2<InputTabController>.Instance.RemoveInputEntry(this);
        }
    }

    public override void OnSelect(BaseEventData eventData)
    {
        base.OnSelect(eventData);

        if(0 <= _tab_order)
        {
            Singleton2<InputTabController>.Instance.UpdateTabIndex(this);
        }
    }

    public override void OnUpdateSelected(BaseEventData eventData)
    {
        if (!isFocused)
        {
            return;
        }
        bool consumedEvent = false;
        // The loop breaks on Finish, so any events still queued are left unread.
        while (Event.PopEvent(m_ProcessingEvent))
        {
            if (m_ProcessingEvent.rawType == EventType.KeyDown)
            {
                consumedEvent = true;

                if (KeyPressed(m_ProcessingEvent) == EditState.Finish)
                {
                    m_keyboardDone.Invoke();
                    DeactivateInputField();
                    EventSystem.current.SetSelectedGameObject(null);
                    break;
                }
            }

            switch (m_ProcessingEvent.type)
            {
                case EventType.ValidateCommand:
                case EventType.ExecuteCommand:
                    if (m_ProcessingEvent.commandName == "SelectAll")
                    {
                        SelectAll();
                        consumedEvent = true;
                    }
                    break;
            }
        }

        // The label is redrawn only if a key press or SelectAll was handled; the event data is
        // marked used either way.
        if (consumedEvent)
        {
            UpdateLabel();
        }
        eventData.Use();
    }
}
