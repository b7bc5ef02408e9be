/*
 * Each frame, turns this object toward the camera around the vertical axis only, so it stays
 * upright.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    public Camera cameraToLookAt;

    void Update()
    {
        var v = cameraToLookAt.transform.position - transform.position;
        v.x = v.z = 0.0f;
        transform.LookAt(cameraToLookAt.transform.position - v);
    }
}
