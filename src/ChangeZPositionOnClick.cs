/*
 * Each left click whose 2D raycast hits this object's own collider adds zChangeAmount to a
 * RectTransform's local z. The change accumulates and is never undone here.
 */
using UnityEngine;

public class ChangeZPositionOnClick : MonoBehaviour
{
    public float zChangeAmount = 1f; // Z座標の変化量
    public RectTransform targetRectTransform; // RectTransformコンポーネントを追加

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null && hit.collider.gameObject == gameObject)
            {
                ChangeTargetZPosition();
            }
        }
    }

    void ChangeTargetZPosition()
    {
        Vector3 position = targetRectTransform.localPosition;
        // With the default 1, three hits move z from 0 to 3.
        position.z += zChangeAmount;
        targetRectTransform.localPosition = position;
    }
}
