/*
 * Lets a button knock out an enemy and drop boxes: when BotaoScript reports interagir after the
 * cooldown, the first press disables the enemy and each press spawns a box, up to
 * maxInstantiation.
 */
using UnityEngine;

public class Botao4_ativado : MonoBehaviour
{
    public GameObject enemy;

    public AudioSource failEnemySound;
    public GameObject gameObj_caixa;
    public Transform instantiatePosition;

    public int maxInstantiation = 2;
    public float cooldownTime = 5;
    private float timer = 0;

    /// <summary>
    /// Counts the boxes spawned so far; zero means the enemy has not been disabled yet.
    /// </summary>
    int i = 0;

    private void Update()
    {
        timer += Time.deltaTime;

        if (GetComponent<BotaoScript>().interagir && timer >= cooldownTime)
        {
            if (GetComponent<BotaoScript>().ligado || GetComponent<BotaoScript>().ligado == false)
            {

                if (i == 0)
                {
                    failEnemySound.Play();
                    enemy.GetComponent<Enemy>().enabled = false;
                    enemy.GetComponent<Rigidbody2D>().gravityScale = 1;
                }

                if (i < maxInstantiation)
                {
                    Instantiate(gameObj_caixa, instantiatePosition);
                    i++;
                }

            }

            // The timer resets only when a press is handled, so presses inside the cooldown are
            // ignored.
            timer = 0;


        }

    }
}
