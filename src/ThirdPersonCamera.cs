/*
 * Orbits a camera at a fixed distance around lookAt, with mouse input setting yaw and pitch.
 * Update gathers the input, and LateUpdate places the camera after the frame's other movement.
 */
using UnityEngine;

public class ThirdPersonCamera : MonoBehaviour {
    public float distance = 5.0f;
    public float currentX = 0.0f;
    public float currentY = 45.0f;
    public float sensitivityX = 20.0f;
    public float sensitivityY = 20.0f;
    public Transform lookAt;
    private const float Y_ANGLE_MAX = 50.0f;
    
    Transform camTransform;

    void Start () 
    { 
        camTransform = transform;
    }
    
    void Update () 
    {
        currentX += Input.GetAxis("Mouse X");
        currentY += Input.GetAxis("Mouse Y");
        // Pitch stays between 0 and 50 degrees, so the camera never drops below the height of
        // lookAt.
        currentY = Mathf.Clamp(currentY, 0, Y_ANGLE_MAX);
    }
    void LateUpdate () 
    {
        Vector3 dir = new Vector3(0,0,-distance);
        Quaternion rotation = Quaternion.Euler(currentY, currentX, 0);   
        camTransform.position = lookAt.position + rotation * dir;
        camTransform.LookAt(lookAt.position);
    }
}
