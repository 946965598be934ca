/*
 * Lets the user reveal a hole card by dragging upward from where the pointer was pressed. Start
 * adds an EventTrigger and routes pointer-down, pointer-up, drag and end-drag to the matching
 * methods, but only the two drag handlers do any work. Each drag sets the animator's Progress
 * value from the upward distance and sets Open once the drag reaches full progress. Ending a drag
 * short of full progress resets Progress to 0 and closes the card.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.UI;

public class SqueezeHoleCardTrigger : MonoBehaviour
{
    [SerializeField]
    private Animator _card_anim;

    public void OnEndDrag(PointerEventData eventData)
    {
        var num = GetProgress(eventData);
        // A drag that reached full progress stays open; anything less snaps back closed.
        if (1f != num)
        {
            _card_anim.SetFloat("Progress", 0f);
            _card_anim.SetBool("Open", false);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    public void OnPointerEnter()
    {
    }

    private void Start()
    {
        var eventTrigger = gameObject.AddComponent<EventTrigger>();
        var entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerDown;
        entry.callback.AddListener(data =>
        {
            OnPointerDown((PointerEventData)data);
        });
        eventTrigger.triggers.Add(entry);

        var entry2 = new EventTrigger.Entry();
        entry2.eventID = EventTriggerType.PointerUp;
        entry2.callback.AddListener(data =>
        {
            OnPointerUp((PointerEventData)data);
        });
        eventTrigger.triggers.Add(entry2);

        var entry3 = new EventTrigger.Entry();
        entry3.eventID = EventTriggerType.Drag;
        entry3.callback.AddListener(data =>
        {
            OnDrag((PointerEventData)data);
        });
        eventTrigger.triggers.Add(entry3);

        var entry4 = new EventTrigger.Entry();
        entry4.eventID = EventTriggerType.EndDrag;
        entry4.callback.AddListener(data =>
        {
            OnEndDrag((PointerEventData)data);
        });
        eventTrigger.triggers.Add(entry4);
    }

    public void OnDrag(PointerEventData eventData)
    {
        var num = GetProgress(eventData);
        _card_anim.SetFloat("Progress", num);
        // Clamp returns exactly 1f for any upward drag of 200 units or more, so this exact
        // comparison can hold.
        _card_anim.SetBool("Open", 1f == num);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    private float GetProgress(PointerEventData eventData)
    {
        // The upward distance is divided by 200 and clamped. A 100-unit drag gives 0.5, a 300-unit
        // drag gives 1, and any downward drag gives 0.
        return Mathf.Clamp((eventData.position.y - eventData.pressPosition.y) / 200f, 0f, 1f);
    }

    public void OnPointerExit()
    {
    }
}
