/*
 * Ties this object's active state to the flag stored in the ObjectStateManager singleton. Start
 * applies the stored flag to this object. SetObjectActive writes a new flag without touching this
 * object. OnDestroy records the object's final activeSelf together with the active scene's name.
 * Each of these steps does nothing when no manager exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ObjectController : MonoBehaviour
{
    private void Start()
    {
        ObjectStateManager objectStateManager = ObjectStateManager.Instance;
        if (objectStateManager != null)
        {
            bool savedActiveState = objectStateManager.GetObjectActive();
            gameObject.SetActive(savedActiveState);
        }
    }

    public void SetObjectActive(bool active)
    {
        ObjectStateManager objectStateManager = ObjectStateManager.Instance;
        if (objectStateManager != null)
        {
            objectStateManager.SetObjectActive(active);
        }
    }

    /// <summary>
    /// Runs whenever this object is destroyed, including when its scene unloads, so the manager
    /// keeps the state from the last scene.
    /// </summary>
    private void OnDestroy()
    {
        ObjectStateManager objectStateManager = ObjectStateManager.Instance;
        if (objectStateManager != null)
        {
            Scene currentScene = SceneManager.GetActiveScene();
            objectStateManager.SetObjectActive(gameObject.activeSelf);
            objectStateManager.SetCurrentSceneName(currentScene.name);
        }
    }
}
