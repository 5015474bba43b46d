using UnityEngine;

public class SingletonObject : MonoBehaviour
{
    private static SingletonObject instance;

    public static SingletonObject Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<SingletonObject>();
                if (instance == null)
                {
                    GameObject obj = new GameObject("SingletonObject");
                    instance = obj.AddComponent<SingletonObject>();
                }
                // Awake already keeps the copy it registers across loads; marking it again here is harmless.
                DontDestroyOnLoad(instance.gameObject);
            }

            return instance;
        }
    }

    private void Awake()
    {
        // A copy that isn't the registered instance removes itself, so the first to register wins and is kept across loads.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
    }
}
