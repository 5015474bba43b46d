/*
 * Holds one slider value that survives scene loads, reached through a lazily found or created
 * instance.
 */
using UnityEngine;

public class MySliderManager : MonoBehaviour
{
    private static MySliderManager instance;

    public float sliderValue;

    public static MySliderManager Instance
    {
        get
        {
            // On first access, uses a MySliderManager already in the scene or creates an object
            // carrying one, then marks it to persist across scene loads.
            if (instance == null)
            {
                instance = FindObjectOfType<MySliderManager>();
                if (instance == null)
                {
                    GameObject obj = new GameObject("MySliderManager");
                    instance = obj.AddComponent<MySliderManager>();
                }
                DontDestroyOnLoad(instance.gameObject);
            }

            return instance;
        }
    }
}
