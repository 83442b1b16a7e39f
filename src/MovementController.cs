/*
 * Moves the object along a sine curve around the position it had in Awake, on each axis flagged
 * moveX, moveY or moveZ, with a separate amplitude per axis.
 */
using UnityEngine;

public class MovementController : MonoBehaviour
{
    public float speed = 1.2f;

    public bool moveX = false;
    public bool moveY = false;
    public bool moveZ = false;

    public Vector3 amplitude = Vector3.one;

    private Transform tr;

    private float counter;
    private Vector3 initialOffsets;

    private void Awake()
    {
        tr = GetComponent<Transform>();
        initialOffsets = tr.position;
        counter = 0;
    }

    private void Update()
    {
        // counter advances at speed radians per second, so one cycle takes 2π/speed seconds; the
        // default 1.2 gives about 5.2 s.
        counter += Time.deltaTime * speed;

        Vector3 newPosition = new Vector3( moveX ? initialOffsets.x + amplitude.x * Mathf.Sin(counter) : initialOffsets.x,
                                      moveY ? initialOffsets.y + amplitude.y * Mathf.Sin(counter) : initialOffsets.y,
                                      moveZ ? initialOffsets.z + amplitude.z * Mathf.Sin(counter) : initialOffsets.z );

        tr.position = newPosition;
    }
}
