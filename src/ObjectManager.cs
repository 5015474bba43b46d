/*
 * Keeps a persistent table that maps a GameObject name to an active flag. The first ObjectManager
 * to wake becomes the shared instance and is kept across scene loads, and later copies destroy
 * their own object; Instance creates a new object if none exists yet. Start seeds the table from
 * objectsToTrack, and the get and set methods read and write entries by name, so objects with the
 * same name share one entry.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ObjectManager : MonoBehaviour
{
    public List<GameObject> objectsToTrack = new List<GameObject>();

    private static ObjectManager instance;

    private Dictionary<string, bool> activeStates = new Dictionary<string, bool>();

    public static ObjectManager Instance
    {
        get
        {
            if (instance == null)
            {
                // AddComponent runs the new component's Awake at once; instance is still null
                // then, so the new component registers itself and persists before this line
                // assigns it again.
                GameObject obj = new GameObject("ObjectManager");
                instance = obj.AddComponent<ObjectManager>();
            }
            return instance;
        }
    }

    private void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        foreach (GameObject obj in objectsToTrack)
        {
            // The indexer overwrites existing entries, so with duplicate names the last object's
            // state wins.
            activeStates[obj.name] = obj.activeSelf;
        }
    }

    public void SetObjectActiveState(string objectName, bool isActive)
    {
        if (activeStates.ContainsKey(objectName))
        {
            activeStates[objectName] = isActive;
        }
        else
        {
            activeStates.Add(objectName, isActive);
        }
    }

    public bool GetObjectActiveState(string objectName)
    {
        // Names not in the table read as false.
        return activeStates.ContainsKey(objectName) && activeStates[objectName];
    }
}
