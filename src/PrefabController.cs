/*
 * Stores one on/off flag in PlayerPrefs as 1 or 0 under a fixed key. Awake writes the inspector
 * default only when the key is missing, so an existing saved value is kept. Saving writes to disk
 * at once, and loading reads the flag and caches it, treating any stored value other than 1 as
 * false.
 */
using UnityEngine;

public class PrefabController : MonoBehaviour
{
    private const string PrefabActiveKey = "PrefabActive";

    [SerializeField] private bool prefabActive = false;

    private void Awake()
    {
        if (!PlayerPrefs.HasKey(PrefabActiveKey))
        {
            PlayerPrefs.SetInt(PrefabActiveKey, prefabActive ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public void SavePrefabActiveState(bool isActive)
    {
        prefabActive = isActive;
        PlayerPrefs.SetInt(PrefabActiveKey, prefabActive ? 1 : 0);
        PlayerPrefs.Save();
    }

    public bool LoadPrefabActiveState()
    {
        int state = PlayerPrefs.GetInt(PrefabActiveKey, 0);
        prefabActive = state == 1;
        return prefabActive;
    }
}
