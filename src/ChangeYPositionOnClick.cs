/*
 * Toggles a RectTransform between its starting local position and one raised by yChangeAmount.
 * Each toggle happens when a left click's 2D raycast hits this object's own collider.
 */
using UnityEngine;

public class ChangeYPositionOnClick : MonoBehaviour
{
    public float yChangeAmount = 1f; // Y座標の変化量
    public RectTransform targetRectTransform; // RectTransformコンポーネントを追加

    private Vector3 initialPosition;
    private bool isChanged;

    void Start()
    {
        initialPosition = targetRectTransform.localPosition; // RectTransformを使用して初期位置を取得
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // A zero-direction ray from the cursor's world point returns the collider under that
            // point, if there is one.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null && hit.collider.gameObject == gameObject)
            {
                if (isChanged)
                {
                    // Restoring the saved position also undoes any other local movement since
                    // Start, not only the y offset.
                    ResetYPosition();
                }
                else
                {
                    ChangeTargetYPosition();
                }
                // isChanged flips after each hit, so odd clicks raise and even clicks restore.
                isChanged = !isChanged;
            }
        }
    }

    void ChangeTargetYPosition()
    {
        Vector3 position = targetRectTransform.localPosition;
        position.y += yChangeAmount;
        targetRectTransform.localPosition = position;
    }

    void ResetYPosition()
    {
        targetRectTransform.localPosition = initialPosition;
    }
}
