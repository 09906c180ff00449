/*
 * Runs a text-only main menu as a small state machine on this object's TextMesh. State 0 shows a
 * title until Enter, state 1 cycles through the options array, and state 2 is a six-cell level
 * grid that loads a scene. States 3 and 4 show the about and help panels until Escape. Update
 * picks a handler by currentState with separate ifs, so a handler that moves to a higher-numbered
 * state lets that state's handler run in the same frame. The current index serves both the option
 * list and the grid, so each return from states 2 to 4 resets it to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeOptions : MonoBehaviour
{
    public string[] options;
    public int current;
    public int currentState;
    /// <summary>
    /// Seconds since the last accepted Enter. It is reset on each accepted press and compared with
    /// 0.5 s so that one press does not also fire the next screen's Enter check.
    /// </summary>
    public float timeSinceLastCall;
    public TextMesh voltar;
    public TextMesh entrar;
    public GameObject texto_sobre;
    public GameObject texto_ajuda;
    /// <summary>
    /// Six grid labels, one per level, with brackets marking the selected cell. The index is the
    /// same current value that PlayMenu maps to a scene name.
    /// </summary>
    private string[] sceneOptions = { "[1] 2  3 \n 4  5  6 ", " 1 [2] 3 \n 4  5  6 ", " 1  2 [3]\n 4  5  6 ", " 1  2 3 \n [4] 5  6 ", " 1  2  3 \n 4 [5] 6 ", " 1  2  3 \n 4  5 [6]" };
    private void Start()
    {
        voltar.text = string.Empty;
    }

    void Update()
    {
        timeSinceLastCall += Time.deltaTime;
        if (currentState == 0)
        {
            EnterGame();
        }
        if (currentState == 1)
        {
            voltar.text = string.Empty;
            MenuInicial();
        }
        if (currentState == 2)
        {
            voltar.text = "[esc] Voltar";
            PlayMenu();
        }
        if (currentState == 3)
        {
            voltar.text = "[esc] Voltar";
            Sobre();
        }
        if (currentState == 4)
        {
            voltar.text = "[esc] Voltar";
            Ajuda();
        }
    }

    private void EnterGame()
    {
        GetComponent<TextMesh>().text = "ROBOT.EXE";
        if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) && timeSinceLastCall >= 0.5f)
        {
            currentState = 1;
            entrar.text = string.Empty;
            timeSinceLastCall = 0f;
        }
    }

    private void MenuInicial()
    {
        GetComponent<TextMesh>().text = options[current];
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // Right past the last option wraps to the first. For example, with four options, index
            // 3 goes to 0.
            if (current >= options.Length - 1) { current = 0; }
            else { current++; }
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            if (current <= 0) { current = options.Length - 1; }
            else { current--; }
        }
        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) && timeSinceLastCall >= 0.5f)
        {
            if (current == 0) { currentState = 2; }
            if (current == 1) { currentState = 3; }
            if (current == 2) { currentState = 4; }
            // Application.Quit has no effect in the Editor, so the printed message is the only
            // sign there that Quit was chosen.
            if (current == 3) { print("SAINDO"); Application.Quit(); }
            // This reset matters because choosing state 2 lets Update call PlayMenu in this same
            // frame. There Return is still down, and PlayMenu's 0.5 s check now fails, so no scene
            // loads from this press.
            timeSinceLastCall = 0f;
        }
    }

    private void PlayMenu()
    {
        GetComponent<TextMesh>().text = sceneOptions[current];
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            if (current >= sceneOptions.Length - 1) { current = 0; }
            else { current++; }
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            if (current <= 0) { current = sceneOptions.Length - 1; }
            else { current--; }
        }
        // Up and down move between two rows of three. Length / 2 is integer division, so both
        // bounds are 3. Up from index 4 gives 1, and Down from index 2 gives 5.
        if (Input.GetKeyDown(KeyCode.UpArrow) && current >= Mathf.Ceil(sceneOptions.Length / 2)) { current = current - Mathf.FloorToInt(sceneOptions.Length / 2); }
        if (Input.GetKeyDown(KeyCode.DownArrow) && current < Mathf.Ceil(sceneOptions.Length / 2)) { current = current + Mathf.FloorToInt(sceneOptions.Length / 2); }
        // Escape returns to the option list with current reset, since a grid index of up to 5
        // could be past the end of options.
        if (Input.GetKeyDown(KeyCode.Escape)) { current = 0; currentState = 1; }
        if (Input.GetKeyDown(KeyCode.Return) && timeSinceLastCall >= 0.5f)
        {
            if (current == 0)
            {
                SceneManager.LoadScene("Cinematic_1");
            }
            if (current == 1)
            {
                SceneManager.LoadScene("Cena_2");
            }
            if (current == 2)
            {
                SceneManager.LoadScene("Cena_3");
            }
            if (current == 3)
            {
                SceneManager.LoadScene("Cena_4");
            }
            if(current == 4)
            {
                SceneManager.LoadScene("CinematicBefore_5");
            }
            if (current == 5)
            {
                SceneManager.LoadScene("CinematicBefore_6");
            }
            timeSinceLastCall = 0f;
        }
    }

    private void Sobre()
    {
        GetComponent<TextMesh>().text = string.Empty;
        texto_sobre.SetActive(true);
        // texto_sobre is turned on again every frame while in state 3 and is turned off only
        // together with the Escape return.
        if(Input.GetKeyDown(KeyCode.Escape)) { current = 0; currentState = 1;texto_sobre.SetActive(false); }    
    }

    private void Ajuda()
    {
        GetComponent<TextMesh>().text = string.Empty;
        texto_ajuda.SetActive(true);
        if (Input.GetKeyDown(KeyCode.Escape)) { current = 0; currentState = 1; texto_ajuda.SetActive(false); }
    }
}
