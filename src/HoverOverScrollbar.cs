/*
 * Keeps a static flag set while a pointer is pressed on this object, cleared again on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HoverOverScrollbar : EventTrigger
{
    public static bool IsDragging;

    void Update()
    {

    }

    override public void OnPointerDown(PointerEventData data)
    {

        IsDragging = true;
    }

    override public void OnPointerUp(PointerEventData data)
    {
        IsDragging = false;
    }
}
