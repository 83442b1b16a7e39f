/*
 * Free-fly camera driven by keyboard and right-mouse drag. Each frame it sums key states into a
 * local-space direction and scales it by speed and real elapsed time. While the right button is
 * held, it sets rotation from the drag distance since the press.
 */
using UnityEngine;


public class CameraFlyController : MonoBehaviour
{
    private Transform tr;
    private Vector3 mpStart;
    private Vector3 originalRotation;
    private float t;

    private float speed = 4.0f;

    private void Awake()
    {
        tr = GetComponent<Transform>();
        // Seeds the timestamp so the first frame's dt is measured from Awake.
        t = Time.realtimeSinceStartup;
    }

    private void Update()
    {
        float deltaX = 0;
        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
        {
            deltaX += 1;
        }

        if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
        {
            deltaX -= 1;
        }
        //-------------------------------------------------------
        float deltaZ = 0;
        if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            deltaZ += 1;
        }

        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            deltaZ -= 1;
        }
        //-------------------------------------------------------
        float deltaY = 0;
        if (Input.GetKey(KeyCode.E) || Input.GetKey(KeyCode.Space))
        {
            deltaY += 1;
        }

        if (Input.GetKey(KeyCode.Q) || Input.GetKey(KeyCode.C))
        {
            deltaY -= 1;
        }
        //-------------------------------------------------------
        float tempTime = Time.realtimeSinceStartup;
        // Real time is used, so movement ignores Time.timeScale.
        float dt = tempTime - t;
        t = tempTime;

        // deltaX (W/S) goes into the z slot, so it moves forward and back; Shift doubles the speed
        // from 4 to 8 units per second.
        tr.position += tr.TransformDirection(new Vector3(deltaZ, deltaY, deltaX) * speed * (Input.GetKey(KeyCode.LeftShift) ? 2 : 1) * dt);
        //-------------------------------------------------------
        Vector3 mp = Input.mousePosition;
        if (Input.GetMouseButtonDown(1))
        {
            originalRotation = tr.localEulerAngles;
            mpStart = mp;
        }
        if (Input.GetMouseButton(1)) 
        {
            // Dragging one full screen width adds 360 degrees of yaw, and moving the mouse up
            // lowers the x angle.
            Vector2 deltaP = new Vector2((mp.x - mpStart.x) / Screen.width, (mpStart.y - mp.y) / Screen.height);
            tr.localEulerAngles = originalRotation + new Vector3(deltaP.y * 360, deltaP.x * 360, 0.0f);
        }
    }
}
