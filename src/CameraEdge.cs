using UnityEngine;

/// <summary>
/// Moves the camera while the mouse is within borda pixels of a screen edge, kept within the limits.
/// </summary>
public class CameraEdge : MonoBehaviour
{
    public float velocidade = 10f;
    public float borda = 10f;
    public float minX, maxX, minY, maxY;

    void Update()
    {
        Vector3 pos = transform.position;
        if (Input.mousePosition.x >= Screen.width - borda)
        {
            pos.x += velocidade * Time.deltaTime;
        }
        if (Input.mousePosition.x <= borda)
        {
            pos.x -= velocidade * Time.deltaTime;
        }
        if (Input.mousePosition.y >= Screen.height - borda)
        {
            pos.y += velocidade * Time.deltaTime;
        }
        if (Input.mousePosition.y <= borda)
        {
            pos.y -= velocidade * Time.deltaTime;
        }
        pos.x = Mathf.Clamp(pos.x, minX, maxX);
        pos.y = Mathf.Clamp(pos.y, minY, maxY);
        transform.position = pos;
    }
}
