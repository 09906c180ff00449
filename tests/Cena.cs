using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scenes with the stand-in the way a level's scene joins the scripts.
/// </summary>
static class Cena
{
    /// <summary>
    /// A new scene with the console: GameManager, InputField_x, the chat panel and FadingImg.
    /// </summary>
    public static GameManager Console()
    {
        Host.Clear();
        GameManager gm = new GameObject("GameManager").AddComponent<GameManager>();
        gm.textObject = Host.Prefab(new GameObject("texto"));
        gm.textObject.AddComponent<Text>();
        gm.chatPanel = new GameObject("chatPanel");
        new GameObject("InputField_x").AddComponent<InputField>();
        GameObject fade = new GameObject("FadingImg");
        fade.AddComponent<FadingBlack>();
        fade.AddComponent<Animator>();
        Host.Frame();
        return gm;
    }

    /// <summary>
    /// Types the command into InputField_x and sends it with Enter, after the 0.75 s between sends.
    /// </summary>
    public static void Digita(string comando)
    {
        Host.Run(0.8f);
        GameObject.Find("InputField_x").GetComponent<InputField>().text = comando;
        Tecla(KeyCode.Return);
    }

    public static void Tecla(KeyCode tecla)
    {
        Host.Press(tecla);
        Host.Frame();
        Host.Release(tecla);
        Host.Frame();
    }

    public static string[] Chat(GameManager gm) =>
        Enumerable.Range(0, gm.chatPanel.transform.childCount).Select(i => gm.chatPanel.transform.GetChild(i).GetComponent<Text>().text).ToArray();

    public static GameObject Robo(string nome, float x, float y = 0)
    {
        GameObject robo = Objeto(nome, x, y, false, 8);
        robo.tag = "Player";
        robo.AddComponent<Rigidbody2D>();
        robo.AddComponent<Player_movement>();
        return robo;
    }

    public static GameObject Objeto(string nome, float x, float y = 0, bool gatilho = true, int layer = 8)
    {
        GameObject objeto = new GameObject(nome) { layer = layer };
        objeto.transform.position = new Vector3(x, y, 0);
        objeto.AddComponent<BoxCollider2D>().isTrigger = gatilho;
        return objeto;
    }
}
