/*
 * Plays the cutscene before the level. After one second it pushes the three characters with forces
 * along this object's right axis. paradosAi then shows a timed exchange of lines and loads
 * scene_to_load in Single mode, replacing the current scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Cinematic_before : MonoBehaviour
{
    public Rigidbody2D robot, formiga, lutador;
    public TextMeshPro lutador_fala, robot_fala, formiga_fala;

    /// <summary>
    /// Name of the scene loaded at the end; it must be in the build settings for LoadScene to find
    /// it.
    /// </summary>
    public string scene_to_load;
    // Start is called before the first frame update
    void Start()
    {
        lutador_fala.text = string.Empty; robot_fala.text = string.Empty; formiga_fala.text = string.Empty;

        StartCoroutine(chegando());
    }

    public IEnumerator chegando()
    {

        yield return new WaitForSeconds(1);
        // A single AddForce call in the default force mode acts for one physics step. The robot
        // and formiga get 375 and 400 along transform.right, and lutador gets 300 the opposite
        // way.
        robot.AddForce(transform.right * 375f);
        formiga.AddForce(transform.right * 400f);
        lutador.AddForce(transform.right * -300f);
        StartCoroutine(paradosAi());
    }


    public IEnumerator paradosAi()
    {
        // Timed from the push, the first line appears 3 s after it, and the scene loads 37 s after
        // the push, 38 s after Start.
        yield return new WaitForSeconds(3f);
        lutador_fala.text = "Parados aí!";

        yield return new WaitForSeconds(2f);

        lutador_fala.text = string.Empty;

        formiga_fala.text = "Nos deixe passar!";

        yield return new WaitForSeconds(2.5f);

        robot_fala.text = "Precisamos sair do laboratório!";

        formiga_fala.text = string.Empty;

        yield return new WaitForSeconds(3f);

        robot_fala.text = string.Empty;

        lutador_fala.text = "Depois desse portão, há um sistema de segurança impenetrável";

        yield return new WaitForSeconds(5f);

        lutador_fala.text = string.Empty;

        robot_fala.text = "Precisamos sair de qualquer jeito, logo esse laboratório irá desmoronar!";

        yield return new WaitForSeconds(5f);

         robot_fala.text = string.Empty;

         lutador_fala.text = "Não pode ser...";

         yield return new WaitForSeconds(3f);

         lutador_fala.text = string.Empty;

         lutador_fala.text = "Estive guardando este lugar a anos...";

         yield return new WaitForSeconds(5f);

         lutador_fala.text = string.Empty;

         formiga_fala.text = "Por favor, nos ajude a sair daqui";

         yield return new WaitForSeconds(5f);

         formiga_fala.text = string.Empty;

         lutador_fala.text = "Ok... vamos lá";

         yield return new WaitForSeconds(3.5f);

        SceneManager.LoadScene(scene_to_load, LoadSceneMode.Single);

    }
}
