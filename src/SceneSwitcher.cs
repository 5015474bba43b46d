/*
 * A click on this object's collider loads the scene named nextSceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitcher : MonoBehaviour
{
    public string nextSceneName; // 次のシーンの名前

    private void OnMouseDown()
    {
        SceneManager.LoadScene(nextSceneName);
    }
}
