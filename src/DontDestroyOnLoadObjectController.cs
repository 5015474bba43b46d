/*
 * At Start, finds a GameObject named DontDestroyOnLoad and marks it to survive scene loads. On
 * each later left click, it moves that object back into the active scene and resets its world
 * position to the origin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DontDestroyOnLoadObjectController : MonoBehaviour
{
    public GameObject dontDestroyObject;

    private void Start()
    {
        // Start replaces any object assigned in the Inspector with the result of this search.
        dontDestroyObject = GameObject.Find("DontDestroyOnLoad");
        if (dontDestroyObject == null)
        {
            Debug.LogError("DontDestroyOnLoadオブジェクトが見つかりませんでした。");
            // Returning leaves the field null, so every later click does nothing.
            return;
        }

        DontDestroyOnLoad(dontDestroyObject);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (dontDestroyObject != null)
            {
                SceneManager.MoveGameObjectToScene(dontDestroyObject, SceneManager.GetActiveScene());
                dontDestroyObject.transform.position = Vector3.zero; // 任意の位置にリセットする場合
            }
        }
    }
}
