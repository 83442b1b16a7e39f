/*
 * Spins the object continuously at speedX, speedY and speedZ degrees per second about its axes,
 * scaled by frame time.
 */
using UnityEngine;

public class RotationController : MonoBehaviour
{
    public float speedX = 20;
    public float speedY = 40;
    public float speedZ = 80;

    private Transform tr;

    private void Awake()
    {
        tr = GetComponent<Transform>();
    }

    private void Update()
    {
        tr.Rotate(speedX * Time.deltaTime, speedY * Time.deltaTime, speedZ * Time.deltaTime);
    }
}
