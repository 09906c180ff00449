/*
 * On each left click, casts a ray at the mouse's world point. If a collider is there, it shows the
 * collider's name in textoBox, copies its SpriteRenderer's sprite into objectClicked, then copies
 * that sprite and objectClicked's color into spriteShowed.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnClicked : MonoBehaviour
{
    [SerializeField]
    public Image objectClicked;
    public SpriteRenderer spriteShowed;
    public Text textoBox;
    // Start is called before the first frame update
    void Start()
    {
        // The label starts empty until the first hit.
        textoBox.text = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0)) // pressed
        {
            Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // With a zero direction, Physics2D.Raycast returns the collider overlapping the point
            // itself, or none.
            RaycastHit2D hit2d = Physics2D.Raycast(pos, Vector2.zero);



            if (hit2d.collider != null)
            {

                Debug.Log(hit2d.collider.name);

                textoBox.text =  hit2d.collider.name;
                objectClicked.sprite = hit2d.collider.GetComponent<SpriteRenderer>().sprite;

                if(!objectClicked){
                    textoBox.text = string.Empty;
                    spriteShowed.sprite = null;
                }

                spriteShowed.sprite = objectClicked.sprite;
                spriteShowed.color = objectClicked.color;

                print(objectClicked);

            }


        }
    }

}
