/*
 * Disables an enemy once the button on this object is switched on, playing a sound and a spark
 * effect at the enemy's position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Botoao1_ativado : MonoBehaviour
{
    public Enemy scriptInimigo;
    public ParticleSystem particulaFaisca;
    bool jaAtivou = false;

    public AudioSource failEnemySound;

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<BotaoScript>().ligado && jaAtivou == false)
        {
            StartCoroutine(desabilitaInimigo(4));
            
        }
    }

    public IEnumerator  desabilitaInimigo(float x)
    {   
        failEnemySound.Play();
        print("ativou");
        // This is set before the first yield, so the next Update already sees it and the coroutine
        // starts only once.
        jaAtivou = true;
        scriptInimigo.enabled = false;
        particulaFaisca.gameObject.transform.position = scriptInimigo.gameObject.transform.position;
        particulaFaisca.Play();
        yield return null;
    }
}
