/*
 * Each frame, zooms the main camera with the scroll wheel and pans this object with the Horizontal
 * and Vertical axes. Pressing R restores the position and orthographic size captured in Start.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public float zoomSpeed = 1f;
    public float moveSpeed = 1f;
    public float minOrthographicSize = 0.1f;

    private Vector3 originalPosition;
    private float originalOrthographicSize;

    private void Start()
    {
        // Both values are read once, so ResetCamera returns to the state at Start, not to any
        // later one.
        originalPosition = transform.position;
        // The size comes from Camera.main, which need not be this object.
        originalOrthographicSize = Camera.main.orthographicSize;
    }

    private void Update()
    {
        // ズーム処理
        float zoomDelta = Input.GetAxis("Mouse ScrollWheel") * zoomSpeed;
        // Scrolling up shrinks orthographicSize, which zooms in, down to minOrthographicSize.
        Camera.main.orthographicSize = Mathf.Max(Camera.main.orthographicSize - zoomDelta, minOrthographicSize);

        // ドラッグ処理
        float dragX = Input.GetAxis("Horizontal") * moveSpeed;
        float dragY = Input.GetAxis("Vertical") * moveSpeed;
        // Translate moves along this object's local axes.
        transform.Translate(new Vector3(dragX, dragY, 0f));

        // カメラを元に戻す処理
        if (Input.GetKeyDown(KeyCode.R))
        {
            ResetCamera();
        }
    }

    private void ResetCamera()
    {
        transform.position = originalPosition;
        Camera.main.orthographicSize = originalOrthographicSize;
    }
}
