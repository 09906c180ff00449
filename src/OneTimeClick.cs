/*
 * Fires once. When interagir is set while a Player is inside its trigger, it destroys lampada,
 * plays its own buttonOff animation, the sound and target's oN animation, then sets ligado so
 * later requests are ignored. lampada is shown while a Player is inside.
 */
using UnityEngine;

public class OneTimeClick : MonoBehaviour
{
    public bool interagir, ligado, isSomeOneColliding;
    /// <summary>
    /// Number of Player colliders inside the trigger; the lamp is hidden and isSomeOneColliding
    /// cleared only when it returns to zero, so with two robots inside, one leaving keeps it lit.
    /// </summary>
    int collCount;
    public GameObject target;
    public AudioSource soundTrig;
    public GameObject lampada;

    // Start is called before the first frame update
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

        if (isSomeOneColliding == true && interagir == true && ligado == false)
        {
            ligado = true;
            Destroy(lampada);
            GetComponent<Animator>().Play("buttonOff");
            soundTrig.Play();
            target.GetComponent<Animator>().Play("oN");    
            interagir = false;



        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Player")
        {
            if(lampada){
                lampada.SetActive(true);
                }
            isSomeOneColliding = true;
            collCount++;


        }
    }
    void OnTriggerExit2D(Collider2D other)
    {

        if (other.gameObject.tag == "Player")

        {      
            collCount--;
            
            if(collCount==0){
                if(lampada){
                    lampada.SetActive(false);
                }
                isSomeOneColliding = false;
            }
            
            
        }  

    }
}
