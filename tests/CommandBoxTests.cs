using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CommandBoxTests
{
    [Fact]
    public void InteragirAlternaOInteractorEmQueORoboEsta()
    {
        Host.Clear();
        InputField campo = new GameObject("InputField_x").AddComponent<InputField>();
        new GameObject("CommandBox").AddComponent<CommandBox>();
        Cena.Robo("robot", 0);
        Cena.Robo("formiga", 10);
        Interactor interactor = Cena.Objeto("interactor", 0.5f).AddComponent<Interactor>();
        SpriteRenderer sprite = interactor.gameObject.AddComponent<SpriteRenderer>();
        interactor.buttonOn = new Sprite();
        interactor.buttonOff = new Sprite();
        interactor.Target = new GameObject("porta");
        Host.Frame();

        campo.text = "interagir(formiga)";
        Cena.Tecla(KeyCode.Return);
        Assert.Equal(0f, interactor.Target.transform.position.y);
        campo.text = "interagir(robot)";
        Cena.Tecla(KeyCode.Return);
        Assert.Equal(10f, interactor.Target.transform.position.y);
        Assert.Same(interactor.buttonOn, sprite.sprite);
        campo.text = "interagir(robot)";
        Cena.Tecla(KeyCode.Return);
        Assert.Equal(-10f, interactor.Target.transform.position.y);
        Assert.Same(interactor.buttonOff, sprite.sprite);
    }

    [Fact]
    public void PularEAndarSemLimites()
    {
        Host.Clear();
        InputField campo = new GameObject("InputField_x").AddComponent<InputField>();
        new GameObject("CommandBox").AddComponent<CommandBox>();
        GameObject robo = Cena.Robo("robot", 0);
        Host.Frame();
        campo.text = "pular(robot,15)";
        Cena.Tecla(KeyCode.Return);
        Assert.Equal(new Vector2(0, 15), robo.GetComponent<Rigidbody2D>().velocity);
        campo.text = "andar(robot,12)";
        Cena.Tecla(KeyCode.Return);
        Host.Run(3);
        Assert.Equal(12f, robo.transform.position.x, 0.5f);
    }
}
