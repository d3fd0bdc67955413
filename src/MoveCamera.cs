/*
 * Turns parentObj with the mouse and keeps pitch and yaw within set degrees of its starting
 * orientation. Awake turns the four range fields from offsets into absolute bounds, so the clamps
 * in Update depend on Awake having run first.
 */
using System;
using UnityEngine;

public class MoveCamera : MonoBehaviour {

    public GameObject parentObj;

    public float speed = 10.0f;

    public float rangeUp = 45f;
    public float rangeDown = 45f;
    public float rangeLeft = 45f;
    public float rangeRight = 45f;

    private float rotationX;
    private float rotationY;

    private void Awake()
    {
        rotationX = parentObj.transform.rotation.eulerAngles.x;
        rotationY = parentObj.transform.rotation.eulerAngles.y;

        AdjustRangeX();
        AdjustRangeY();

        Cursor.lockState = CursorLockMode.Locked;
    }

    private void Update()
    {

        // Subtracting mouse Y means moving the mouse up lowers the pitch angle, which tilts the
        // view upward.
        rotationX -= speed * Input.GetAxis("Mouse Y");
        rotationY += speed * Input.GetAxis("Mouse X");

        rotationX = Mathf.Clamp(rotationX, rangeUp, rangeDown);
        rotationY = Mathf.Clamp(rotationY, rangeLeft, rangeRight);

        parentObj.transform.eulerAngles = new Vector3(rotationX, rotationY, 0);
    }

    private void AdjustRangeX()
    {
        // For example, a starting yaw of 90 with rangeLeft 45 and rangeRight 45 gives bounds of 45
        // to 135.
        rangeLeft = rotationY - Math.Abs(rangeLeft);
        rangeRight = rotationY + Math.Abs(rangeRight);
    }

    private void AdjustRangeY()
    {
        rangeUp = rotationX - Math.Abs(rangeUp);
        rangeDown = rotationX + Math.Abs(rangeDown);
    }
}
