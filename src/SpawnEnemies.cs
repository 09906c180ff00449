/*
 * Spawns enemies at random points in the rectangle between the minGO and maxGO markers, one every
 * instantiateTime seconds. Each spawn also creates a particle effect at the same spot, and both
 * are parented to this object. sceneObjs disables this component to stop spawning.
 */
using UnityEngine;

public class SpawnEnemies : MonoBehaviour
{
    public GameObject enemyPrefab;
    public ParticleSystem spawnParticle;
    public int maxEnemies = 2;
    public int currentEnemies;
    public float instantiateTime = 20f;
    private GameObject[] getCount;
    private float timer;
    private float paiPosX;
    private float paiPosY;
    public GameObject minGO;
    public GameObject maxGO;
    private Vector2 min;
    private Vector2 max;

    // Start is called before the first frame update
    void Start()
    {
        // Starting 2 s short of instantiateTime makes the first spawn come 2 s after start. With
        // the default of 20, later spawns come every 20 s.
        timer = instantiateTime - 2f;     
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        
        instantiateEnemy();
    }

    private void instantiateEnemy()
    {
        // The count covers every Enemy-tagged object in the scene, not only the ones spawned here.
        getCount = GameObject.FindGameObjectsWithTag("Enemy");
        currentEnemies = getCount.Length;
        // A new enemy spawns only while the count is below maxEnemies.
        if (currentEnemies < maxEnemies && timer >= instantiateTime)
        {
            // The bounds are read again at each spawn, so moving a marker moves the area. Float
            // Random.Range includes both ends.
            min = new Vector2(minGO.transform.position.x, minGO.transform.position.y);
            max = new Vector2(maxGO.transform.position.x, maxGO.transform.position.y);
            Vector2 posEnemy = new Vector2(Random.Range(min.x, max.x), Random.Range(min.y, max.y));

            Instantiate(enemyPrefab, posEnemy, Quaternion.identity, transform);
            Instantiate(spawnParticle, posEnemy, Quaternion.identity, transform);
            // Reset only on a spawn. While the cap is reached the timer keeps growing, so the next
            // enemy appears as soon as the count drops.
            timer = 0f;
        }
    }
}
