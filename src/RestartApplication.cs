/*
 * Any left click quits the application through Application.Quit; in the editor this call has no
 * effect.
 */
using UnityEngine;

public class RestartApplication : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Restart();
        }
    }

    private void Restart()
    {
        Application.Quit();
    }
}
