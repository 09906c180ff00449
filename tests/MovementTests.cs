using UnityEngine;
using Xunit;

public class MovementTests
{
    [Fact]
    public void AndarLevaORoboAteXMaisDVoltadoParaOndeAnda()
    {
        Cena.Console();
        GameObject robo = Cena.Robo("robot", 2);

        Cena.Digita("andar(robot,-3)");
        Host.Run(3);
        Assert.Equal(-1f, robo.transform.position.x, 0.5f);
        Assert.True(robo.transform.localScale.x < 0);

        Cena.Digita("andar(robot,15)");
        Host.Run(3);
        Assert.Equal(9f, robo.transform.position.x, 0.5f);
        Assert.True(robo.transform.localScale.x > 0);
    }
}
