/*
 * A click on this object's collider stores 0 under the SavedValue key in PlayerPrefs, writes it to
 * disk, and logs the value read back.
 */
using UnityEngine;

public class ClickToSaveTitle : MonoBehaviour
{
    void OnMouseDown()
    {
        // クリック時の処理
        PlayerPrefs.SetFloat("SavedValue", 0f);
        PlayerPrefs.Save();
        Debug.Log("Saved Value: 0");

        float savedValue = PlayerPrefs.GetFloat("SavedValue");
        Debug.Log("Loaded Value: " + savedValue);
    }
}
