/*
 * Keeps the first instance alive across scene loads, and any later copy destroys its own
 * GameObject in Awake.
 */
using UnityEngine;

public class YourSingleton : MonoBehaviour
{
    private static YourSingleton instance;

    void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
