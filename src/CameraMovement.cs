/*
 * Moves this object each frame. The Horizontal and Vertical axes slide it along its local x and z,
 * and the arrow keys raise or lower it. The scroll wheel moves it along its forward direction
 * while its world height stays between minZoom and maxZoom.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public float movementSpeed = 5f;
    public float zoomSpeed = 5f;
    public float maxZoom = 10f;
    public float minZoom = 2f;

    private void Update()
    {
        // カメラの移動
        float horizontalMovement = Input.GetAxis("Horizontal");
        float verticalMovement = Input.GetAxis("Vertical");
        Vector3 movement = new Vector3(horizontalMovement, 0f, verticalMovement) * movementSpeed * Time.deltaTime;
        transform.Translate(movement);

        // カメラの上下移動
        if (Input.GetKey(KeyCode.UpArrow))
        {
            transform.Translate(Vector3.up * movementSpeed * Time.deltaTime);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            transform.Translate(Vector3.down * movementSpeed * Time.deltaTime);
        }

        // カメラの拡大縮小
        float scroll = Input.GetAxis("Mouse ScrollWheel") * zoomSpeed * Time.deltaTime;
        Vector3 zoom = transform.position + transform.forward * scroll;
        // A step that would leave the open range is dropped whole rather than clamped, so the
        // height can stop short of either bound.
        if (zoom.y < maxZoom && zoom.y > minZoom)
        {
            transform.position = zoom;
        }
    }
}
