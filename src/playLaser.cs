/*
 * Holds two coroutines: one plays the laser sound and the other deactivates this GameObject. Each
 * does its work at once and then yields one frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playLaser : MonoBehaviour
{
    public AudioSource somLaser;
    
    public IEnumerator soltaSom()
    {
        somLaser.Play();
        yield return null;
    }

    public IEnumerator desligaLaser()
    {
        this.gameObject.SetActive(false);
        yield return null;
    }
}
