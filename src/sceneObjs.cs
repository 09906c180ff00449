/*
 * chegouAoFinal stops enemy spawning by disabling SpawnEnemies, then waits until the
 * Current_enemies count on the same object is zero. After that it switches the main camera from
 * Cena6_CameraFollow to CameraEdge with fixed limits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sceneObjs : MonoBehaviour
{
    public GameObject spawnEnemiesObj;
    public GameObject openGate;
    public GameObject cameraPrincipal;

    public IEnumerator  chegouAoFinal()
    {

        spawnEnemiesObj.GetComponent<SpawnEnemies>().enabled = false;
        // Current_enemies recounts Enemy-tagged objects every frame, so this waits until all
        // enemies are gone from the scene.
        yield return new WaitUntil(() => spawnEnemiesObj.GetComponent<Current_enemies>().currentEnemies == 0);

        cameraPrincipal.GetComponent<CameraEdge>().enabled = true;
        cameraPrincipal.GetComponent<Cena6_CameraFollow>().enabled = false;
        cameraPrincipal.GetComponent<CameraEdge>().minX = 23;
        cameraPrincipal.GetComponent<CameraEdge>().maxX = 69f;
        cameraPrincipal.GetComponent<CameraEdge>().minY = 12.2f;
        cameraPrincipal.GetComponent<CameraEdge>().maxY = 70f;

    }
}
