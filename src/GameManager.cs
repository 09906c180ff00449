/*
 * Runs the in-game command line. On Return, Update lowercases the field and parses it in
 * leitura_texto; a known verb is then posted to the chat panel and counted in the static movements
 * counter. The verbs look up scene objects by the name in parentheses and set flags or velocities
 * on their components. Short coroutines clear those flags, or re-enable colliders, after a delay.
 * The arrow keys walk through messageListStored, the history of posted lines, and Time.timeScale
 * is driven from escalaTempo on each physics step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManager : MonoBehaviour
{
    //textos
    public GameObject chatPanel, textObject;
    /// <summary>
    /// Cap on lines in the chat panel; at the cap, SendMessageToChat destroys the oldest line
    /// before adding a new one.
    /// </summary>
    public int maxMessages = 25;
    public InputField chatInput;
    public Color playerMessage, info;
    [SerializeField]
    List<Message> messageList = new List<Message>();
    //  lista que guarda mensagens
    [NonSerialized]
    public List<Message> messageListStored = new List<Message>();
    /// <summary>
    /// Position in messageListStored recalled by the arrow keys; -1 until the first recall.
    /// </summary>
    public int storedMsgIndex = -1;
    /// <summary>
    /// Static command counter read by Movimentos and Pega_n_comandos; Awake sets it to zero
    /// whenever a GameManager wakes.
    /// </summary>
    public static int movements;

    //erros
    public string[] Errors = new string[] { "Comando não reconhecido" };

    //movimentação
    public float acceletarion = .1f, escalaTempo = 1;
    /// <summary>
    /// Seconds since the last accepted Return; Update compares it with 0.75 to space out commands.
    /// </summary>
    float timeSinceLastCall;
    public static float moveSpeed = 10;
    private Vector3 dest;
    Rigidbody2D player;
    Player_movement RoboPrincipal;
    Attack scriptAttack;
     float speed = 10;
    Defender scriptDefender;

    void Awake()
    {
        movements = 0;
        chatInput = GameObject.Find("InputField_x").GetComponent<InputField>();
        chatInput.ActivateInputField();
                // Starts the fadingOut coroutine, by name, on the FadingBlack component of the
                // object called FadingImg.
                GameObject.Find("FadingImg").GetComponent<FadingBlack>().StartCoroutine("fadingOut");
    }
    void Start()
    {


    }
    void FixedUpdate()
    {
        // Reapplied on every physics step, so any other change to Time.timeScale is overwritten by
        // escalaTempo; at 0, physics steps stop and this line no longer runs.
        Time.timeScale = escalaTempo;

    }
    // Update is called once per frame
    void Update()
    {

        timeSinceLastCall += Time.deltaTime;

        if (chatInput.text != string.Empty)
        {

            // A Return less than 0.75 s after the last accepted one is ignored and the text stays:
            // with a command at 2.0 s, a press at 2.5 s does nothing and one at 2.8 s is accepted.
            if (Input.GetKeyDown(KeyCode.Return) && timeSinceLastCall >= .75f)
            {
                //coloca todas minusculas e compara
                chatInput.text = chatInput.text.ToLower();
                // Lowercasing first means "Andar(Robo,2)" looks up an object named "robo". Only
                // recognized commands reach the chat and the history; an unknown verb posts the
                // error line from inside leitura_texto instead.
                if (leitura_texto(chatInput.text))
                {

                    SendMessageToChat(chatInput.text, Message.MessageType.playerMessage);
                }
                // The field is cleared and refocused, and the timer restarted, whether or not the
                // command was recognized.
                chatInput.text = string.Empty;
                chatInput.ActivateInputField();
                timeSinceLastCall = 0;
            }




        } // Quando na linha de comando não tiver string e entrar na linha de comando
        else if (!chatInput.isFocused && Input.GetKeyDown(KeyCode.Return))
        {
            // With an empty field, Return only gives focus back to it.
            chatInput.ActivateInputField();
            
        }
        if (chatInput.isFocused)
        {
            // Up on an empty field jumps to the newest stored line. With three stored lines the
            // index becomes 2, and later Up presses step to 1 and 0, then stop.
            if (chatInput.text == string.Empty && Input.GetKeyDown(KeyCode.UpArrow) && messageListStored.Count > 0)
            {
                storedMsgIndex = messageListStored.Count - 1;
                chatInput.text = messageListStored[storedMsgIndex].text;
            }
            // Sobe as mensagens armazenadas
            else if (Input.GetKeyDown(KeyCode.UpArrow) && storedMsgIndex > 0)
            {
                storedMsgIndex--;
                chatInput.text = messageListStored[storedMsgIndex].text;
            }
            // desce as mensagens ate o final
            else if (Input.GetKeyDown(KeyCode.DownArrow) && storedMsgIndex < messageListStored.Count - 1)
            {
                // Down steps back toward the newest line: from index 0 of three it goes to 1, then
                // 2.
                storedMsgIndex++;
                chatInput.text = messageListStored[storedMsgIndex].text;
            }
            else if (Input.GetKeyDown(KeyCode.DownArrow) && storedMsgIndex == messageListStored.Count - 1)
            {
                // Down at the newest line empties the field but leaves the index on that last
                // entry.
                chatInput.text = string.Empty;
            }
           

        }
        // Space pressed while the field lacks focus posts an info line to the chat.
        if (!chatInput.isFocused && Input.GetKeyDown(KeyCode.Space))
        {
            SendMessageToChat("You pressed space", Message.MessageType.info);
            Debug.Log("Space");
        }

    }
    // tira mensagens se estiver cheia e atualiza o chat
    public void SendMessageToChat(string text, Message.MessageType messageType)
    {
        // At maxMessages, the oldest line's Text object is destroyed and its entry removed before
        // adding, so with the default 25 the panel holds at most 25 lines.
        if (messageList.Count >= maxMessages)
        {
            Destroy(messageList[0].textObject.gameObject);
            messageList.Remove(messageList[0]);
        }
        Message newMessage = new Message();
        newMessage.text = text;
        // Each line is a fresh clone of the textObject prefab, parented under chatPanel and
        // colored by its message type.
        GameObject newText = Instantiate(textObject, chatPanel.transform);
        newMessage.textObject = newText.GetComponent<Text>();
        newMessage.textObject.text = newMessage.text;
        newMessage.textObject.color = MessageTypeColor(messageType);
        messageList.Add(newMessage);
        // The message is stored once for every Errors entry that differs from its text. With the
        // single default entry, the error line is kept out of the history and any other line is
        // stored once.
        foreach (string err in Errors)
        {
            if (!string.Equals(err, text))
            {
                messageListStored.Add(newMessage);
            }
        }

    }

    Color MessageTypeColor(Message.MessageType messageType)
    {



        // Starts as info, so a type with no matching case still gets the info color.
        Color color = info;

        switch (messageType)
        {
            case Message.MessageType.playerMessage:
                color = playerMessage;
                break;

            case Message.MessageType.info:
                color = info;
                break;
        }



        return color;
    }

    // compara texto digitado e cada caso 

    private bool leitura_texto(string texto)
    {


        // Each verb takes name(...) arguments and returns false only for an unknown verb. Missing
        // commas or parentheses, a non-numeric value or, in pular and andar, a name not in the
        // scene throw before the counter is incremented.
        if (texto.StartsWith("pular("))
        {

            // Positions of the first "(", "," and ")": for "pular(robo,5)" the name is "robo" and
            // the value is "5".
            int a = texto.IndexOf("(");
            int b = texto.IndexOf(",");
            int c = texto.IndexOf(")");

            string primeiroParametro = texto.Substring(a + 1, b - a - 1);
            string segundoParametro = texto.Substring(b + 1, c - b - 1);

            // Because b is the first comma, a comma remains in the value only when a second one
            // was typed: "pular(robo,1,5)" gives "1,5", which becomes "1.5".
            if (segundoParametro.Contains(","))
            {
                segundoParametro = segundoParametro.Replace(',', '.');
                Debug.Log(segundoParametro);
            }
            // Heights above 10 become 10; lower and negative values pass through unchanged.
            if(Convert.ToSingle(segundoParametro) > 10)
            {
                segundoParametro = "10";
            }
            player = GameObject.Find(primeiroParametro).GetComponent<Rigidbody2D>();
            RoboPrincipal = GameObject.Find(primeiroParametro).GetComponent<Player_movement>();

            // Jumps only while the robot reports zero vertical velocity and canMove is set.
            // jumpHeight is static, so the value written here is shared by every Player_movement.
            if (RoboPrincipal.isGrounded && RoboPrincipal.canMove == true){
                Player_movement.jumpHeight = Convert.ToSingle(segundoParametro);
                player.velocity = Vector2.up * Player_movement.jumpHeight;
            }





        }
        else if (texto.StartsWith("andar("))
        {
            int a = texto.IndexOf("(");
            int b = texto.IndexOf(",");
            int c = texto.IndexOf(")");
            string primeiroParametro = texto.Substring(a + 1, b - a - 1);
            float moveDis = float.Parse(texto.Substring(b + 1, c - b - 1));
            // Distance is clamped to [-10, 10]: "andar(robo,15)" moves 10 to the right and
            // "andar(robo,-3)" moves 3 to the left.
            if (moveDis > 10)
            {
                moveDis = 10;
            }
            if (moveDis < -10)
            {
                moveDis = -10;
            }
            
            player = GameObject.Find(primeiroParametro).GetComponent<Rigidbody2D>();
            RoboPrincipal = GameObject.Find(primeiroParametro).GetComponent<Player_movement>();
            if (RoboPrincipal.canMove == true) {
                // The target keeps the robot's current y and z and changes only x; StartMove makes
                // Player_movement glide there over later frames.
                var dest = player.transform.position;
                dest.x += moveDis;
                RoboPrincipal.StartMove(dest);
            }



        }
        else if (texto.StartsWith("ativar("))
        {
            int a = texto.IndexOf("(");
            int c = texto.IndexOf(")");
            string primeiroParametro = texto.Substring(a + 1, c - a - 1);
            // With no object of that name, no flag is set and no reset coroutine starts, but the
            // command still counts. A OneTimeClick on the object takes the flag; otherwise
            // BotaoScript does.
            if (GameObject.Find(primeiroParametro))
            {
                if (GameObject.Find(primeiroParametro).GetComponent<OneTimeClick>())
                {
                    GameObject.Find(primeiroParametro).GetComponent<OneTimeClick>().interagir = true;
                }
                else
                {
                    GameObject.Find(primeiroParametro).GetComponent<BotaoScript>().interagir = true;
                }

                // interagir is cleared one second later, with the object looked up by name again
                // at that time.
                StartCoroutine(Interagir_Recebe_Falso(1.0f, primeiroParametro));
            }




        }
        else if (texto.StartsWith("atacar("))
        {
            int a = texto.IndexOf("(");

            int c = texto.IndexOf(")");
            string primeiroParametro = texto.Substring(a + 1, c - a - 1);
            // The Attack reference is stored in a field before the check; the null-conditional
            // keeps an unknown name from throwing on this line.
            scriptAttack = GameObject.Find(primeiroParametro)?.GetComponent<Attack>();
            if (GameObject.Find(primeiroParametro) && GameObject.Find(primeiroParametro).GetComponent<Player_movement>().canMove == true)
            {
                scriptAttack.attack = true;
                // After one second, the flag is reset on the Attack component raised here.
                StartCoroutine("Attack_Recebe_Falso", 1);
            }




        }
        else if (texto.StartsWith("descer("))
        {
            int a = texto.IndexOf("(");

            int c = texto.IndexOf(")");
            string primeiroParametro = texto.Substring(a + 1, c - a - 1);
            // Acts only while Player_movement reports contact with a layer-11 object (onPlatform).
            if (GameObject.Find(primeiroParametro) && GameObject.Find(primeiroParametro).GetComponent<Player_movement>().onPlatform == true)
            {
                // Every Collider2D on the robot is switched off so it passes through what it
                // stands on, and each gets its own coroutine that switches it back on after 0.75
                // s.
                foreach (Collider2D coll in GameObject.Find(primeiroParametro).GetComponents<Collider2D>())
                {
                    coll.enabled = false;
                    StartCoroutine(Habilita_Collider(0.75f, coll));
                }

            }




        }
        else if (texto.StartsWith("encolher("))
        {
            int a = texto.IndexOf("(");

            int c = texto.IndexOf(")");
            string primeiroParametro = texto.Substring(a + 1, c - a - 1);
            // encolher is raised only when the object has an Encolher component that is not
            // already shrunk (encolhido false).
            if (GameObject.Find(primeiroParametro) && GameObject.Find(primeiroParametro).GetComponent<Encolher>() && !GameObject.Find(primeiroParametro).GetComponent<Encolher>().encolhido)
            {
                GameObject.Find(primeiroParametro).GetComponent<Encolher>().encolher = true;
            }




        }
        else if (texto.StartsWith("crescer("))
        {
            int a = texto.IndexOf("(");

            int c = texto.IndexOf(")");
            string primeiroParametro = texto.Substring(a + 1, c - a - 1);
            // The reverse of encolher: it needs a Crescer component and Encolher.encolhido set.
            if (GameObject.Find(primeiroParametro) && GameObject.Find(primeiroParametro).GetComponent<Crescer>() && GameObject.Find(primeiroParametro).GetComponent<Encolher>().encolhido)
            {
                GameObject.Find(primeiroParametro).GetComponent<Crescer>().crescer = true;
            }




        }


        // Código de ativar escudo coisado
        else if (texto.StartsWith("defender("))
        {
            int a = texto.IndexOf("(");
            int b = texto.IndexOf(",");
            int c = texto.IndexOf(")");
            string primeiroParametro = texto.Substring(a + 1, b - a - 1);
            // Convert.ToBoolean accepts "true" or "false", so "defender(robo,true)" raises the
            // shield and "defender(robo,false)" lowers it; any other word throws.
            bool segundoParametro = Convert.ToBoolean(texto.Substring(b + 1, c - b - 1));




            scriptDefender = GameObject.Find(primeiroParametro)?.GetComponent<Defender>();
            if (GameObject.Find(primeiroParametro))
            {
                // The shield sound plays on both true and false.
                scriptDefender.defend = segundoParametro;
                scriptDefender.shieldSound.Play();
            }
            


        }
        else
        {
            // An unknown verb posts Errors[0] as an info line and returns false, so Update neither
            // posts the typed text nor counts it.
            SendMessageToChat(Errors[0], Message.MessageType.info);
            Debug.Log(Errors);
            return false;

        }
        // Every recognized verb counts once, even when its condition fails, such as a jump while
        // airborne or ativar with an unknown name.
        movements += 1;
        return true;
    }


    /// <summary>
    /// Sets the captured Attack's flag back to false after time seconds.
    /// </summary>
    IEnumerator Attack_Recebe_Falso(float time)
    {
        Attack alvo = scriptAttack;
        yield return new WaitForSeconds(time);
        alvo.attack = false;
    }
    /// <summary>
    /// Re-enables a single collider after time seconds; descer starts one of these for each
    /// collider it disables.
    /// </summary>
    IEnumerator Habilita_Collider(float time, Collider2D coll)
    {
        yield return new WaitForSeconds(time);
        coll.enabled = true;
    }
    /// <summary>
    /// After the wait, makes the same choice as ativar between OneTimeClick and BotaoScript,
    /// looking the object up by name again.
    /// </summary>
    IEnumerator Interagir_Recebe_Falso(float time, string nome)
    {
        yield return new WaitForSeconds(time);
       
        if (GameObject.Find(nome).GetComponent<OneTimeClick>())
        {
            GameObject.Find(nome).GetComponent<OneTimeClick>().interagir = false;
        }
        else
        {
            GameObject.Find(nome).GetComponent<BotaoScript>().interagir = false;
        }


    }




}
