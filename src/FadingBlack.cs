/*
 * Holds two coroutines that play the fadeOut or fadeIn state on this object's Animator and then
 * wait until layer 0 reports that state. CloseButton starts fadingIn by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadingBlack : MonoBehaviour
{
    public IEnumerator fadingOut()
    {
        GetComponent<Animator>().Play("fadeOut");
        print("Fading Out");
        // Play switches state at the next Animator update, so this wait ends once the state is
        // active, not when the fade finishes.
        yield return new WaitUntil(() => GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("fadeOut"));


    }

    public IEnumerator fadingIn()
    {
        GetComponent<Animator>().Play("fadeIn");
        print("Fading In");
        yield return new WaitUntil(() => GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("fadeIn"));


    }
}
