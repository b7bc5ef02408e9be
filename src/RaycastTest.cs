/*
 * Each physics step casts a ray along the camera's forward axis and tells interactive objects when
 * the view moves onto or off them. The last hovered object is kept in remember. When the ray hits
 * something else, the component matching remember's tag gets OnRayExit and remember is cleared.
 * Then, if the hit object has one of the six handled tags, its component gets OnRayEnter and the
 * object becomes remember.
 */
using UnityEngine;

public class RaycastTest : MonoBehaviour
{
    RaycastHit hit;
    Ray MyRay;
    public GameObject Camera_m;
    public GameObject remember;

    void FixedUpdate()
    {
        
        MyRay = new Ray(Camera_m.transform.position, Camera_m.transform.forward);
         // When the ray hits nothing, the step ends here. Remember keeps its object, and no
         // OnRayExit is sent until the ray hits some other collider.
         if (!Physics.Raycast(MyRay, out hit))
         {
             return;
         }
         // Exit checks run before enter checks, so the object hit in this step is never cleared
         // right after being entered. Each tag maps to its own component type, for example a
         // remembered "Key" object gets key.OnRayExit.
         if (remember != null && hit.collider.gameObject != remember && remember.gameObject.tag == "Door")
         {
             remember.GetComponent<lock_door>().OnRayExit();
             remember = null;
         }
         if (remember != null && hit.collider.gameObject != remember && remember.gameObject.tag == "Key")
         {
             remember.GetComponent<key>().OnRayExit();
             remember = null;
         }
         if (remember != null && hit.collider.gameObject != remember && remember.gameObject.tag == "Exit Door")
         {
             remember.GetComponent<exit_door>().OnRayExit();
             remember = null;
         }
         if (remember != null && hit.collider.gameObject != remember && remember.gameObject.tag == "Free door")
         {
             remember.GetComponent<my_door>().OnRayExit();
             remember = null;
         }
         if (remember != null && hit.collider.gameObject != remember && remember.gameObject.tag == "Boss")
         {
             remember.GetComponent<boss>().OnRayExit();
             remember = null;
         }
        if (remember != null && hit.collider.gameObject != remember && remember.gameObject.tag == "Infinity")
        {
            remember.GetComponent<InfiniteDoor>().OnRayExit();
            remember = null;
        }
         // While the ray stays on the same object, OnRayEnter is called again every step, because
         // the exit checks skip an object equal to the hit.
         if (hit.collider.gameObject.tag == "Door")
         {
             hit.collider.gameObject.GetComponent<lock_door>().OnRayEnter();
             remember = hit.collider.gameObject;
         }
         if (hit.collider.gameObject.tag == "Key")
         {
             hit.collider.gameObject.GetComponent<key>().OnRayEnter();
             remember = hit.collider.gameObject;
         }
         if (hit.collider.gameObject.tag == "Exit Door")
         {
             hit.collider.gameObject.GetComponent<exit_door>().OnRayEnter();
             remember = hit.collider.gameObject;
         }
         if (hit.collider.gameObject.tag == "Free door")
         {
            hit.collider.gameObject.GetComponent<my_door>().OnRayEnter();
            remember = hit.collider.gameObject;
         }
         if (hit.collider.gameObject.tag == "Boss")
         {
             hit.collider.gameObject.GetComponent<boss>().OnRayEnter();
             remember = hit.collider.gameObject;
         }
        if (hit.collider.gameObject.tag == "Infinity")
        {
            hit.collider.gameObject.GetComponent<InfiniteDoor>().OnRayEnter();
            remember = hit.collider.gameObject;
        }
        // Draws the ray up to the hit point in red for debugging in the editor.
        Debug.DrawLine(MyRay.origin, hit.point, Color.red);
    }
}
