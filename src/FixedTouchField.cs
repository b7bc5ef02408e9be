using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A touch area for looking around. While a pointer is held on it, TouchDist is how far the
/// pointer moved since the last frame; it is zero when nothing holds it.
/// </summary>
public class FixedTouchField : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    [HideInInspector] public Vector2 TouchDist;
    Vector2 pointer;
    Vector2 pointerOld;
    bool pressed;

    void Update()
    {
        TouchDist = pressed ? pointer - pointerOld : Vector2.zero;
        pointerOld = pointer;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        pressed = true;
        pointer = pointerOld = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        pointer = eventData.position;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressed = false;
    }
}
