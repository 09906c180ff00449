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

        Assert.Equal(new[] { "andar(robot,3)", "Comando não reconhecido" }, Cena.Chat(gm));
        Assert.Equal(1, GameManager.movements);
        Assert.Equal("", GameObject.Find("InputField_x").GetComponent<UnityEngine.UI.InputField>().text);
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
}

public class AttackTests
{
    [Fact]
    public void AtacarDestroiOInimigoQueEncostaSoEnquantoAFlagEstaLevantada()
    {
        Cena.Console();
        Cena.Robo("robot", 0).AddComponent<Attack>();
        GameObject inimigo = Cena.Objeto("inimigo", 0.5f);
        inimigo.tag = "Enemy";
        Host.Run(0.5f);
        Assert.True(inimigo);

        Cena.Digita("atacar(robot)");
        Host.Frame();
        Assert.False(inimigo);

        Host.Run(1f);
        GameObject outro = Cena.Objeto("outro", -0.5f);
        outro.tag = "Enemy";
        Host.Run(0.5f);
        Assert.True(outro);
    }
}
