/*
 * Keeps an EventTrigger from reacting to the right mouse button: clicks and button-downs from any
 * other button go on to the normal trigger handling.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CustomRightClickFilterEventTrigger : EventTrigger
{
    public override void OnPointerClick(PointerEventData data)
    {
        if (data.button != PointerEventData.InputButton.Right)
        {
            base.OnPointerClick(data);
        }        
    }

    public override void OnPointerDown(PointerEventData data)
    {
        if (data.button != PointerEventData.InputButton.Right)
        {
            base.OnPointerDown(data);
        }        
    }
}
