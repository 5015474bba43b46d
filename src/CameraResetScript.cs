/*
 * While the mouse is held on this object's collider, the target camera uses initialSize; on
 * release it returns to the size it had at Start.
 */
using UnityEngine;

public class CameraResetScript : MonoBehaviour
{
    public Camera targetCamera;
    public float initialSize = 5f;

    private float originalSize;

    private void Start()
    {
        // 初期サイズを保持
        originalSize = targetCamera.orthographicSize;
    }

    private void OnMouseDown()
    {
        // カメラを初期サイズに戻す
        targetCamera.orthographicSize = initialSize;
    }

    private void OnMouseUp()
    {
        // カメラを元のサイズに戻す
        targetCamera.orthographicSize = originalSize;
    }
}
