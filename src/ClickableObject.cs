/*
 * A mouse press on this object's collider saves the active flag as true through PrefabController.
 */
using UnityEngine;

public class ClickableObject : MonoBehaviour
{
    public PrefabController prefabController;

    private void OnMouseDown()
    {
        prefabController.SavePrefabActiveState(true); // 활성화 상태로 저장
    }
}
