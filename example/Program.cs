// The start: does the part that a Unity scene and its player do for one level. It builds the level's
// objects as the scene holds them, with the fields set as the Inspector would, then reads standard input:
// each line is typed into InputField_x and sent with Enter ([up], [down] and [space] press that key),
// one frame and then one second of game time run, so that a one-second flag drops before the next line,
// and what changed on screen is printed.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static GameObject Objeto(string nome, float x, float y, float largura, bool gatilho, int layer, string tag = "Untagged")
    {
        GameObject objeto = new GameObject(nome) { layer = layer, tag = tag };
        objeto.transform.position = new Vector3(x, y, 0);
        BoxCollider2D colisor = objeto.AddComponent<BoxCollider2D>();
        colisor.size = new Vector2(largura, 1);
        colisor.isTrigger = gatilho;
        return objeto;
    }

    static GameObject Robo(string nome, float x)
    {
        GameObject robo = Objeto(nome, x, 0, 1, false, 8, "Player");
        robo.AddComponent<Rigidbody2D>();
        robo.AddComponent<Player_movement>();
        return robo;
    }

    static void Main()
    {
        // O console
        GameManager gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        gameManager.textObject = Host.Prefab(new GameObject("texto"));
        gameManager.textObject.AddComponent<Text>();
        gameManager.chatPanel = new GameObject("chatPanel");
        InputField campo = new GameObject("InputField_x").AddComponent<InputField>();
        GameObject fading = new GameObject("FadingImg");
        fading.AddComponent<FadingBlack>();
        fading.AddComponent<Animator>();
        GameObject contador = new GameObject("MovsCounter");
        Movimentos movimentos = contador.AddComponent<Movimentos>();
        movimentos.texto = contador.AddComponent<TextMeshProUGUI>();
        (movimentos.movimentos_min, movimentos.movimentos_med, movimentos.movimentos_max) = (5, 7, 9);

        // A plataforma (layer 11), o robot sobre ela e a formiga
        Objeto("plataforma", 0, -1, 30, false, 11);
        GameObject robot = Robo("robot", 0);
        Defender defender = robot.AddComponent<Defender>();
        defender.shield = new GameObject("escudo") { tag = "Shield" };
        defender.shield.transform.SetParent(robot.transform);
        defender.shieldSound = robot.AddComponent<AudioSource>();
        robot.AddComponent<Attack>();
        GameObject formiga = Robo("formiga", -4);
        formiga.AddComponent<Animator>();
        formiga.AddComponent<Encolher>().efeitos = new GameObject("efeitosEncolher").AddComponent<ParticleSystem>();
        formiga.AddComponent<Crescer>().efeitos = new GameObject("efeitosCrescer").AddComponent<ParticleSystem>();

        // A alavanca e o botão, a uma caminhada do robot, e um inimigo ao lado dele
        GameObject alavanca = Objeto("alavanca", 5, 0, 1, true, 8);
        alavanca.AddComponent<Animator>();
        OneTimeClick oneTimeClick = alavanca.AddComponent<OneTimeClick>();
        oneTimeClick.lampada = new GameObject("lampada");
        oneTimeClick.lampada.SetActive(false);
        oneTimeClick.soundTrig = alavanca.AddComponent<AudioSource>();
        oneTimeClick.target = new GameObject("portao");
        oneTimeClick.target.AddComponent<Animator>();
        BotaoScript botao = Objeto("botao", 8, 0, 1, true, 8).AddComponent<BotaoScript>();
        GameObject inimigo = Objeto("inimigo", -1, 0, 1, true, 8, "Enemy");

        Console.WriteLine("Objetos: robot (x 0) e formiga (x -4) sobre a plataforma, alavanca (x 5), botao (x 8), inimigo (x -1).");
        Host.Run(1);
        int linhasVistas = 0;
        var antes = new Dictionary<string, string>();
        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            KeyCode tecla = linha == "[up]" ? KeyCode.UpArrow : linha == "[down]" ? KeyCode.DownArrow : linha == "[space]" ? KeyCode.Space : KeyCode.Return;
            if (tecla == KeyCode.Return)
            {
                campo.text += linha;
            }
            Console.WriteLine("> " + linha);
            Host.Press(tecla);
            Host.Frame();
            Host.Release(tecla);
            Host.Run(1f);

            Transform chat = gameManager.chatPanel.transform;
            for (; linhasVistas < chat.childCount; linhasVistas++)
            {
                Console.WriteLine("chat: " + chat.GetChild(linhasVistas).GetComponent<Text>().text);
            }
            linhasVistas = chat.childCount;
            var agora = new Dictionary<string, string>
            {
                ["campo"] = campo.text,
                ["contador"] = movimentos.texto.text,
                ["alavanca"] = oneTimeClick.ligado ? "ligada" : "desligada",
                ["botao"] = botao.ligado ? "ligado" : "desligado",
                ["inimigo"] = inimigo ? "presente" : "destruído",
            };
            foreach (GameObject robo in new[] { robot, formiga })
            {
                agora[robo.name] = "posição " + robo.transform.position + " escala " + robo.transform.localScale
                    + " velocidade " + robo.GetComponent<Rigidbody2D>().velocity
                    + (robo.GetComponent<Defender>() ? " escudo " + (defender.shield.activeSelf ? "ligado" : "desligado") : "");
            }
            foreach (var par in agora)
            {
                if (!antes.TryGetValue(par.Key, out string valor) || valor != par.Value)
                {
                    Console.WriteLine(par.Key + ": " + par.Value);
                }
            }
            antes = agora;
        }
    }
}
