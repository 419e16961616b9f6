/*
 * Spins its object about world up at 100 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class Weapon_Rotation : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        transform.Rotate(Vector3.up * (100f * Time.deltaTime), Space.World);
    }
}
