/*
 * Reads pular, andar and interagir commands typed into the InputField named InputField_x when
 * Return is pressed. It finds the robot by the name between "(" and the first comma or ")", then
 * acts on that robot's Rigidbody2D, on its Player_movement, or on the Interactors touching it.
 * Unlike GameManager's parser, it does not lowercase the text, clamp values or count commands.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CommandBox : MonoBehaviour
{

    //movimentação
    public float acceletarion = .1f;
    public static float moveSpeed = 10;
    private Vector3 dest;
    InputField input;
    string texto;
    Rigidbody2D player;
    Player_movement RoboPrincipal;
    float speed = 10;

    void Awake()
    {
        // The field is looked up by name in Awake, so an object called InputField_x must exist
        // when this component wakes.
        input = GameObject.Find("InputField_x").GetComponent<InputField>();
        input.ActivateInputField();
    }
    void Start()
    {


    }
    void FixedUpdate()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // Each Return reads the whole field; a text can start with at most one of the three verbs,
        // so at most one block runs.
        if (Input.GetKeyDown("return"))
        {
            texto = input.text;
            if (texto.StartsWith("pular("))
            {

                int a = texto.IndexOf("(");
                int b = texto.IndexOf(",");
                int c = texto.IndexOf(")");

                string primeiroParametro = texto.Substring(a + 1, b - a - 1);
                string segundoParametro = texto.Substring(b + 1, c - b - 1);

                // The name ends at the first comma, so a comma is left in the value only when a
                // second one was typed: "pular(robo,2,5)" gives "2,5", which becomes 2.5.
                if (segundoParametro.Contains(","))
                {
                    segundoParametro = segundoParametro.Replace(',', '.');
                    Debug.Log(segundoParametro);
                }

                player = GameObject.Find(primeiroParametro).GetComponent<Rigidbody2D>();

                // Writes the static jumpHeight shared by every Player_movement, then sets the
                // robot's upward velocity to it, with no ground or canMove check.
                Player_movement.jumpHeight = Convert.ToSingle(segundoParametro);

                player.velocity = Vector2.up * Player_movement.jumpHeight;

            }
            if (texto.StartsWith("andar("))
            {
                int a = texto.IndexOf("(");
                int b = texto.IndexOf(",");
                int c = texto.IndexOf(")");
                string primeiroParametro = texto.Substring(a + 1, b - a - 1);
                // The value is the text between the first comma and ")": "andar(robo,-2)" targets
                // a point 2 units to the left, and Player_movement then glides there over later
                // frames.
                float moveDis = float.Parse(texto.Substring(b + 1, c - b - 1));
                Debug.Log(moveDis);

                player = GameObject.Find(primeiroParametro).GetComponent<Rigidbody2D>();
                RoboPrincipal = GameObject.Find(primeiroParametro).GetComponent<Player_movement>();
                var dest = player.transform.position;
                dest.x += moveDis;
                RoboPrincipal.StartMove(dest);


            }
            if (texto.StartsWith("interagir("))
            {
                int a = texto.IndexOf("(");

                int c = texto.IndexOf(")");
                string primeiroParametro = texto.Substring(a + 1, c - a - 1);
                player = GameObject.Find(primeiroParametro).GetComponent<Rigidbody2D>();


                // Hands the request to the Interactor that the named robot stands in.
                foreach (Interactor interactor in FindObjectsOfType<Interactor>())
                {
                    // Only Interactors whose Collider2D touches the robot's Collider2D receive the
                    // name and the interact flag; Interactor.Update then performs the toggle.
                    if (interactor.GetComponent<Collider2D>().IsTouching(player.GetComponent<Collider2D>()))
                    {
                        interactor.parametro_alvo = primeiroParametro;
                        interactor.interact = true;
                    }
                }
            }




            // Cleared and refocused after every Return, whether or not a verb matched.
            input.text = string.Empty;
            input.ActivateInputField();
        }
    }
    void Walking()
    {

    }
    void Left()
    {


    }


}
