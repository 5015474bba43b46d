/*
 * Records the target's world position at Start and puts the target back there whenever this
 * object's collider is clicked. With no target assigned, nothing happens.
 */
using UnityEngine;

public class ResetObjectPosition : MonoBehaviour
{
    public Transform targetObject;  // 移動する対象のオブジェクト

    private Vector3 startPosition;  // オブジェクトの初期位置

    private void Start()
    {
        // オブジェクトの初期位置を保持する
        if (targetObject != null)
        {
            startPosition = targetObject.position;
        }
    }

    private void OnMouseDown()
    {
        // オブジェクトの位置を初期位置にリセットする
        ResetPosition();
    }

    private void ResetPosition()
    {
        if (targetObject != null)
        {
            targetObject.position = startPosition;

        }
    }
}
