using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An on-screen stick. Direction is zero until touched; while held it is the pointer's offset from
/// the joystick's position divided by handleRange, at most length 1, on the axes that axisOptions
/// keeps. It goes back to zero on pointer up.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float handleRange = 100f;
    public AxisOptions axisOptions = AxisOptions.Both;

    public Vector2 Direction { get; private set; }

    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 input = (eventData.position - (Vector2)transform.position) / handleRange;
        if (axisOptions == AxisOptions.Horizontal)
            input.y = 0f;
        else if (axisOptions == AxisOptions.Vertical)
            input.x = 0f;
        Direction = input.magnitude > 1f ? input.normalized : input;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Direction = Vector2.zero;
    }
}
