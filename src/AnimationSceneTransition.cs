/*
 * Loads the scene named nextSceneName, in place of the current scene, whenever
 * TransitionToNextScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimationSceneTransition : MonoBehaviour
{
    public string nextSceneName;

    public void TransitionToNextScene()
    {
        SceneManager.LoadScene(nextSceneName);
    }
}
