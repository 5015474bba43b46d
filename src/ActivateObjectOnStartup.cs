/*
 * Turns the assigned targetObject on in Start; when no object is assigned, nothing happens.
 */
using UnityEngine;

public class ActivateObjectOnStartup : MonoBehaviour
{
    public GameObject targetObject; // オブジェクト1

    private void Start()
    {
        // ゲーム開始時にオブジェクト1をオンにする
        if (targetObject != null)
        {
            targetObject.SetActive(true);
        }
    }
}
