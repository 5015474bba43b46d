/*
 * Persistent singleton that holds one active flag and one scene name across scene loads. The first
 * instance to wake becomes Instance and survives loads, and any later copy destroys its own
 * object. LoadSavedObjectState reloads the stored scene when it differs from the active one. When
 * already in that scene, it applies the stored flag to each root object that carries an
 * ObjectController.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ObjectStateManager : MonoBehaviour
{
    public static ObjectStateManager Instance { get; private set; }

    private bool objectActive;
    private string currentSceneName;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public bool GetObjectActive()
    {
        return objectActive;
    }

    public void SetObjectActive(bool active)
    {
        objectActive = active;
    }

    public string GetCurrentSceneName()
    {
        return currentSceneName;
    }

    public void SetCurrentSceneName(string sceneName)
    {
        currentSceneName = sceneName;
    }

    public void LoadSavedObjectState()
    {
        Scene currentScene = SceneManager.GetActiveScene();
        // Example: stored "Level2" while "Level1" is active loads Level2; nothing is applied here,
        // but ObjectController.Start in the new scene reads the same flag.
        if (currentScene.name != currentSceneName)
        {
            SceneManager.LoadScene(currentSceneName);
        }
        else
        {
            // Only root objects are examined, so an ObjectController on a child object is not
            // reached.
            GameObject[] rootObjects = currentScene.GetRootGameObjects();
            foreach (GameObject rootObject in rootObjects)
            {
                ObjectController objectController = rootObject.GetComponent<ObjectController>();
                if (objectController != null)
                {
                    bool savedActiveState = GetObjectActive();
                    rootObject.SetActive(savedActiveState);
                }
            }
        }
    }
}
