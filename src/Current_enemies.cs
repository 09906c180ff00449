using UnityEngine;

public class Current_enemies : MonoBehaviour
{
    private GameObject[] getCount;
    public int currentEnemies;

    // Update is called once per frame
    void Update()
    {
        // Recounts every object tagged Enemy each frame; the value is 0 when there are none.
        getCount = GameObject.FindGameObjectsWithTag("Enemy");
        currentEnemies = getCount.Length;

    }
}
