using UnityEngine;

public class CameraAspectRatio : MonoBehaviour
{
    public float newAspectRatio = 16f / 9f;

    private Camera mainCamera;

    // Start is called before the first frame update
    void Start()
    {
        mainCamera = GetComponent<Camera>();
        UpdateAspectRatio();
    }

    /// <summary>
    /// Runs once from Start and needs a Camera on this object.
    /// </summary>
    void UpdateAspectRatio()
    {
        mainCamera.aspect = newAspectRatio;
    }
}
