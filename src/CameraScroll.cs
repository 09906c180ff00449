using UnityEngine;

/// <summary>
/// The mouse wheel zooms the camera through its fieldOfView, kept within minZoom and maxZoom.
/// </summary>
public class CameraScroll : MonoBehaviour
{
    public float velocidade = 5f;
    public float minZoom = 30f, maxZoom = 80f;

    void Update()
    {
        Camera cam = GetComponent<Camera>();
        // Scrolling up zooms in, so the field of view shrinks.
        cam.fieldOfView = Mathf.Clamp(cam.fieldOfView - Input.mouseScrollDelta.y * velocidade, minZoom, maxZoom);
    }
}
