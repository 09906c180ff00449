using UnityEngine;

public class Cena6_Ativa_alavanca2 : MonoBehaviour
{
    public GameObject enemySpawner;
    public GameObject cameraPrincipal;
    bool ligou = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<OneTimeClick>().ligado && ligou == false)
        {
            // ligou makes the switch run once; the camera drops CameraEdge for target following.
            enemySpawner.SetActive(true);
            cameraPrincipal.GetComponent<CameraEdge>().enabled = false;
            cameraPrincipal.GetComponent<Cena6_CameraFollow>().enabled = true;
            // fieldOfView only matters for a perspective camera.
            cameraPrincipal.GetComponent<Camera>().fieldOfView = 63;
            ligou = true;
        }
    }
}
