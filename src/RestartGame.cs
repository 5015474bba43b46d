using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartGame : MonoBehaviour
{
    private void OnMouseDown()
    {
        Restart();
    }

    /// <summary>
    /// The scene is reloaded by build index, so the active scene must be listed in the build
    /// settings.
    /// </summary>
    private void Restart()
    {
        // 현재 씬을 다시 로드하여 게임을 재시작
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
