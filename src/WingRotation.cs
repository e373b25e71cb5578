/*
 * Spins the object about local Z at RotValue degrees per second, using smoothed frame time.
 */
using UnityEngine;

public class WingRotation : MonoBehaviour
{
    public float RotValue = 360f;
    Quaternion RotQuat;

    void Update()
    {
        this.transform.localRotation *= Quaternion.Euler(Vector3.forward * RotValue * Time.smoothDeltaTime);
    }
}
