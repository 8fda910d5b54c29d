/*
 * Lets F1 select driverCamera and F2 select rearCamera by enabling one and disabling the other.
 */
using UnityEngine;

[System.Serializable]
public class changecam : MonoBehaviour
{
    public Camera rearCamera;

    public Camera driverCamera;

    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.F1))
        {
            rearCamera.camera.enabled = false;
            driverCamera.camera.enabled = true;
        }

        // Checked after F1, so with both keys held the rear camera ends up enabled.
        if (Input.GetKey(KeyCode.F2))
        {
            driverCamera.camera.enabled = false;
            rearCamera.camera.enabled = true;
        }
    }

    public virtual void Main()
    {
    }
}
