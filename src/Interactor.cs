/*
 * Toggles a switch when a command names a Player standing in its trigger. A toggle flips state,
 * swaps the sprite between buttonOn and buttonOff, and moves Target to y 10 or -10 while keeping
 * its x. CommandBox supplies parametro_alvo and interact, and the trigger callbacks record whether
 * a Player is inside.
 */
using UnityEngine;

public class Interactor : MonoBehaviour
{
    public bool interact, state;
    public string parametro_alvo;
    public bool isInside = false;
    public Sprite buttonOn;
    public Sprite buttonOff;
    public GameObject Target;
    Collider2D colisor;



    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // colisor is the last Player to enter. interact is cleared only when the toggle happens,
        // so a request naming another object, or made with nobody inside, stays pending.
        if (isInside == true && colisor.gameObject.name == parametro_alvo && interact == true)
        {
            Debug.Log("primeiro parametro:" + parametro_alvo);
            state = !state;

            interact = false;

            if (state == true)
            {
                this.gameObject.GetComponent<SpriteRenderer>().sprite = buttonOn;
            Target.transform.position=new Vector2(Target.transform.position.x, 10);
                
            }
            else
            {

                this.gameObject.GetComponent<SpriteRenderer>().sprite = buttonOff;
            Target.transform.position=new Vector2(Target.transform.position.x, -10);
                
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            isInside = true;
            colisor = other;
        }

    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            isInside = false;
        }
    }


}
