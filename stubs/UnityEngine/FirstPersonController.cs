// Stand-in of the first-person controller asset (an outside asset, not the engine): it walks by
// RunAxis and turns about world up by the look axis, as MyScript and Fear drive it.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class MouseLook
    {
        public Vector2 LookAxis;
        public float XSensitivity = 1f;
        public float YSensitivity = 1f;
        internal Quaternion characterRotation = Quaternion.identity;
    }

    public class FirstPersonController : MonoBehaviour
    {
        public float m_WalkSpeed = 2.5f;
        public float m_RunSpeed = 2.5f;
        public Vector2 RunAxis;
        public MouseLook m_MouseLook = new MouseLook();

        /// <summary>The look takes the object's current rotation as its own.</summary>
        void Start()
        {
            m_MouseLook.characterRotation = transform.rotation;
        }

        void Update()
        {
            m_MouseLook.characterRotation = Quaternion.Euler(0f, m_MouseLook.LookAxis.x * m_MouseLook.XSensitivity, 0f) * m_MouseLook.characterRotation;
            transform.rotation = m_MouseLook.characterRotation;
            var right = transform.rotation * Vector3.right;
            transform.position += (right * RunAxis.x + transform.forward * RunAxis.y) * m_WalkSpeed * Time.deltaTime;
        }

        public void ChangeMouseSensitivity(float x, float y)
        {
            m_MouseLook.XSensitivity = x;
            m_MouseLook.YSensitivity = y;
        }
    }
}
