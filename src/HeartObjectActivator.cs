/*
 * Keeps targetObject active only while the scene named targetSceneName is loaded. Start subscribes
 * to the scene manager's load and unload events. Each load activates the object when the scene
 * name matches and deactivates it for any other scene, and unloading the named scene deactivates
 * it. OnDestroy removes both handlers so the static events stop calling into a destroyed
 * component.
 */
using UnityEngine;

public class HeartObjectActivator : MonoBehaviour
{
    public string targetSceneName;

    public GameObject targetObject;

    private void Start()
    {
        // 씬 로드 이벤트 리스너 등록
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
        UnityEngine.SceneManagement.SceneManager.sceneUnloaded += OnSceneUnloaded;
    }

    private void OnDestroy()
    {
        UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnSceneLoaded;
        UnityEngine.SceneManagement.SceneManager.sceneUnloaded -= OnSceneUnloaded;
    }

    private void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
    {
        // 지정된 씬이 로드되면 오브젝트 활성화
        if (scene.name == targetSceneName && targetObject != null)
        {
            targetObject.SetActive(true);
        }
        else if (targetObject != null) // 지정되지 않은 씬이 로드되면 오브젝트 비활성화
        {
            targetObject.SetActive(false);
        }
    }

    private void OnSceneUnloaded(UnityEngine.SceneManagement.Scene scene)
    {
        // 씬이 언로드되면 오브젝트 비활성화
        if (scene.name == targetSceneName && targetObject != null)
        {
            targetObject.SetActive(false);
        }
    }
}
