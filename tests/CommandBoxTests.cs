/*
 * Each step writes a command string into the InputField and presses Return, and the CommandBox
 * acts on the named objects. The test then checks the effects: the robot's jump velocity, an
 * Interactor's target moving between y 10 and -10 along with its on and off sprites, and a walk
 * that ends near x 12.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CommandBoxTests
{
    [Fact]
    public void PularAndarEInteragirNoEnter()
    {
        Host.Clear();
        InputField campo = new GameObject("InputField_x").AddComponent<InputField>();
        new GameObject("CommandBox").AddComponent<CommandBox>();
        GameObject robo = Cena.Robo("robot", 0);
        Cena.Robo("formiga", 10);
        Interactor interactor = Cena.Objeto("interactor", 0.5f).AddComponent<Interactor>();
        SpriteRenderer sprite = interactor.gameObject.AddComponent<SpriteRenderer>();
        (interactor.buttonOn, interactor.buttonOff) = (new Sprite(), new Sprite());
        interactor.Target = new GameObject("porta");
        Host.Frame();

        // The target starts at y 0. After these three commands it is expected at y 10 with the on
        // sprite, and one more interagir(robot) moves it to -10 with the off sprite.
        foreach (string comando in new[] { "pular(robot,15)", "interagir(formiga)", "interagir(robot)" })
        {
            campo.text = comando;
            Cena.Tecla(KeyCode.Return);
        }
        Assert.Equal(new Vector2(0, 15), robo.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(10f, interactor.Target.transform.position.y);
        Assert.Same(interactor.buttonOn, sprite.sprite);
        campo.text = "interagir(robot)";
        Cena.Tecla(KeyCode.Return);
        Assert.Equal(-10f, interactor.Target.transform.position.y);
        Assert.Same(interactor.buttonOff, sprite.sprite);

        campo.text = "andar(robot,12)";
        Cena.Tecla(KeyCode.Return);
        // Walking happens over time, so three seconds run before the x position is compared, with
        // a tolerance of 0.5.
        Host.Run(3);
        Assert.Equal(12f, robo.transform.position.x, 0.5f);
    }
}
