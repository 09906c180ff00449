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
}
