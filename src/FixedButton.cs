using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pressed stays true from pointer down until pointer up, so other scripts can poll it each frame.
/// </summary>
public class FixedButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    [HideInInspector] public bool Pressed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        Pressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Pressed = false;
    }
}
