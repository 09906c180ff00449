/*
 * These tests type commands through Cena.Digita and read back the chat lines that GameManager
 * writes under its chatPanel. They also read the static GameManager.movements counter and the text
 * left in the field named InputField_x. The first class covers echoing, error lines, the chat
 * length limit and arrow-key history. SwitchTests covers the ativar command on BotaoScript and
 * OneTimeClick, and AttackTests covers atacar against objects tagged Enemy.
 */
using UnityEngine.UI;
using UnityEngine;
using Xunit;

public class ConsoleTests
{
    [Fact]
    public void ComandoDigitadoVaiAoChatEConta()
    {
        GameManager gm = Cena.Console();
        Cena.Robo("robot", 0);

        Cena.Digita("ANDAR(robot,3)");
        Cena.Digita("xyz");

        // The upper-case command comes back lower-cased. Unrecognised text adds an error line and
        // is not counted, so movements is 1.
        Assert.Equal(new[] { "andar(robot,3)", "Comando não reconhecido" }, Cena.Chat(gm));
        Assert.Equal(1, GameManager.movements);
        // An accepted command leaves the field empty.
        Assert.Equal("", GameObject.Find("InputField_x").GetComponent<InputField>().text);
    }

    [Fact]
    public void CampoVazioNaoEnviaNomeDesconhecidoNaoContaEEspacoForaDoCampoAvisa()
    {
        GameManager gm = Cena.Console();
        Cena.Digita("");
        Assert.Empty(Cena.Chat(gm));

        // A well-formed andar that names no existing object is neither counted nor cleared from
        // the field. The test empties the field itself before typing the next command.
        Cena.Digita("andar(ninguem,3)");
        Assert.Equal(0, GameManager.movements);
        Assert.Equal("andar(ninguem,3)", GameObject.Find("InputField_x").GetComponent<InputField>().text);
        GameObject.Find("InputField_x").GetComponent<InputField>().text = "";
        Cena.Digita("ativar(ninguem)");
        // Unlike andar, an ativar on a name with no object is still counted.
        Assert.Equal(1, GameManager.movements);

        Cena.Tecla(KeyCode.Space);
        // The chat already held one line here, so Single shows that this Space press added
        // nothing. After the chat panel is clicked, Space appends a second line.
        Assert.Single(Cena.Chat(gm));
        Host.Click(gm.chatPanel);
        Cena.Tecla(KeyCode.Space);
        Assert.Equal("You pressed space", Cena.Chat(gm)[1]);
    }

    [Fact]
    public void OChatGuardaNoMaximoMaxMessagesLinhas()
    {
        GameManager gm = Cena.Console();
        gm.maxMessages = 2;
        Cena.Robo("robot", 0);
        foreach (string comando in new[] { "andar(robot,1)", "andar(robot,2)", "andar(robot,3)" }) Cena.Digita(comando);
        // With maxMessages 2, the third command pushes out the oldest line, andar(robot,1).
        Assert.Equal(new[] { "andar(robot,2)", "andar(robot,3)" }, Cena.Chat(gm));
    }

    [Fact]
    public void SetasRecuperamComandosEListaComandosOsMostra()
    {
        GameManager gm = Cena.Console();
        Cena.Robo("robot", 0);
        Cena.Digita("andar(robot,1)");
        Cena.Digita("xyz");
        Cena.Digita("pular(robot,2)");
        InputField campo = GameObject.Find("InputField_x").GetComponent<InputField>();

        // The history holds only accepted commands, so "xyz" is skipped. Up goes from newest to
        // older entries, Down goes back toward newer ones, and a Down past the newest entry
        // empties the field.
        Cena.Tecla(KeyCode.UpArrow);
        Assert.Equal("pular(robot,2)", campo.text);
        Cena.Tecla(KeyCode.UpArrow);
        Assert.Equal("andar(robot,1)", campo.text);
        Cena.Tecla(KeyCode.DownArrow);
        Assert.Equal("pular(robot,2)", campo.text);
        Cena.Tecla(KeyCode.DownArrow);
        Assert.Equal("", campo.text);

        ListaComandos lista = new GameObject("lista").AddComponent<ListaComandos>();
        lista.chatPanel = new GameObject("painel");
        lista.textObject = gm.textObject;
        // ListaComandos is created after the history exists and fills its own panel on its first
        // frame. It makes one child per accepted command, and the second child is the newest
        // command.
        Host.Frame();
        Assert.Equal(2, lista.chatPanel.transform.childCount);
        Assert.Equal("pular(robot,2)", lista.chatPanel.transform.GetChild(1).GetComponent<Text>().text);
    }
}

public class SwitchTests
{
    [Fact]
    public void AtivarViraOBotaoACadaVezSoComORoboNele()
    {
        Cena.Console();
        GameObject robo = Cena.Robo("robot", 5);
        BotaoScript botao = Cena.Objeto("botao", 0.5f).AddComponent<BotaoScript>();

        Cena.Digita("ativar(botao)");
        Assert.True(botao.interagir);
        Host.Run(1.1f);
        Assert.False(botao.interagir);
        Assert.False(botao.ligado);

        robo.transform.position = Vector3.zero;
        Cena.Digita("ativar(botao)");
        Assert.True(botao.ligado);
        Cena.Digita("ativar(botao)");
        Assert.False(botao.ligado);
    }

    [Fact]
    public void AtivarLigaOneTimeClickUmaVezSoComORoboNele()
    {
        Cena.Console();
        GameObject robo = Cena.Robo("robot", 5);
        GameObject alavanca = Cena.Objeto("alavanca", 0.5f);
        alavanca.AddComponent<Animator>();
        OneTimeClick click = alavanca.AddComponent<OneTimeClick>();
        click.lampada = new GameObject("lampada");
        click.lampada.SetActive(false);
        click.soundTrig = alavanca.AddComponent<AudioSource>();
        click.target = new GameObject("portao");
        click.target.AddComponent<Animator>();

        // With the robot away, ativar leaves ligado off. Moving the robot onto the lever shows the
        // lamp within one frame.
        Cena.Digita("ativar(alavanca)");
        Host.Run(1.1f);
        Assert.False(click.ligado);
        robo.transform.position = Vector3.zero;
        Host.Frame();
        Assert.True(click.lampada.activeSelf);

        Cena.Digita("ativar(alavanca)");
        Assert.True(click.ligado);
        // Assert.False on a Unity object is false once the object is destroyed, so the lamp is
        // gone after activation. A second ativar keeps ligado on.
        Assert.False(click.lampada);
        Assert.True(click.soundTrig.isPlaying);
        Assert.True(alavanca.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("buttonOff"));
        Assert.True(click.target.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("oN"));
        Cena.Digita("ativar(alavanca)");
        Assert.True(click.ligado);
    }
}

public class AttackTests
{
    [Fact]
    public void AtacarDestroiOInimigoQueEncostaSoEnquantoAFlagEstaLevantada()
    {
        Cena.Console();
        Cena.Robo("robot", 0).AddComponent<Attack>();
        Cena.Robo("tatu", 20).AddComponent<Attack>();
        GameObject inimigo = Cena.Objeto("inimigo", 0.5f);
        inimigo.tag = "Enemy";
        Host.Run(0.5f);
        Assert.True(inimigo);

        Cena.Digita("atacar(robot)");
        Host.Frame();
        Assert.False(inimigo);
        Cena.Digita("atacar(tatu)");

        Host.Run(1f);
        GameObject outro = Cena.Objeto("outro", -0.5f);
        outro.tag = "Enemy";
        Host.Run(0.5f);
        Assert.True(outro);
    }
}
