/*
 * Each test types movement commands into the console for players made by Cena.Robo, then runs time
 * and checks the physical result. andar moves the player and sets which way it faces through the
 * sign of localScale.x. pular sets an upward velocity capped at 10, but only from the ground.
 * descer turns off the collider for a short time over a platform. encolher and crescer each apply
 * once, defender locks walking, and Player_movement detects platforms and stops at walls.
 */
using UnityEngine;
using Xunit;

public class MovementTests
{
    [Fact]
    public void AndarLevaORoboAteXMaisDVoltadoParaOndeAnda()
    {
        Cena.Console();
        GameObject robo = Cena.Robo("robot", 2);

        // From x 2, a step of -3 ends near -1 with a negative x scale. The following
        // andar(robot,15) is expected to end near 9 after three seconds, facing +x.
        Cena.Digita("andar(robot,-3)");
        Host.Run(3);
        Assert.Equal(-1f, robo.transform.position.x, 0.5f);
        Assert.True(robo.transform.localScale.x < 0);

        Cena.Digita("andar(robot,15)");
        Host.Run(3);
        Assert.Equal(9f, robo.transform.position.x, 0.5f);
        Assert.True(robo.transform.localScale.x > 0);
    }

    [Fact]
    public void PularDaVelocidadeParaCimaAte10SoNoChao()
    {
        Cena.Console();
        Rigidbody2D corpo = Cena.Robo("robot", 0).GetComponent<Rigidbody2D>();
        Cena.Digita("pular(robot,15)");
        // A request of 15 gives a velocity of (0, 10). The second pular comes while airborne and
        // leaves the velocity unchanged, but it is still counted, so movements is 2.
        Assert.Equal(new Vector2(0, 10), corpo.velocity);
        Cena.Digita("pular(robot,3)");
        Assert.Equal(new Vector2(0, 10), corpo.velocity);
        Assert.Equal(2, GameManager.movements);
    }

    [Fact]
    public void DescerDesligaOsColisoresPor075sSoNaPlataforma()
    {
        Cena.Console();
        GameObject robo = Cena.Robo("robot", 0);
        GameObject formiga = Cena.Robo("formiga", 20);
        Cena.Objeto("plataforma", 0, -1, false, 11);
        Cena.Digita("descer(formiga)");
        Cena.Digita("descer(robot)");
        // formiga at x 20 is not over the platform, so descer leaves its collider on. The robot's
        // collider is still off at 0.7 s and back on by 0.8 s.
        Assert.True(formiga.GetComponent<Collider2D>().enabled);
        Assert.False(robo.GetComponent<Collider2D>().enabled);
        Host.Run(0.7f);
        Assert.False(robo.GetComponent<Collider2D>().enabled);
        Host.Run(0.1f);
        Assert.True(robo.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void EncolherECrescerUmaVezCada()
    {
        Cena.Console();
        GameObject formiga = Cena.Robo("formiga", 0);
        formiga.AddComponent<Animator>();
        Encolher encolher = formiga.AddComponent<Encolher>();
        Crescer crescer = formiga.AddComponent<Crescer>();
        encolher.efeitos = new GameObject("e").AddComponent<ParticleSystem>();
        crescer.efeitos = new GameObject("c").AddComponent<ParticleSystem>();

        Cena.Digita("encolher(formiga)");
        Cena.Digita("encolher(formiga)");
        // The second encolher has no effect. Scale 1/1.5 means one shrink, where two would give
        // 1/2.25. Gravity doubles to 2, the effect plays and the animator stays idle.
        Assert.Equal(1 / 1.5f, formiga.transform.localScale.x, 0.001f);
        Assert.Equal(2f, formiga.GetComponent<Rigidbody2D>().gravityScale);
        Assert.True(encolher.efeitos.isPlaying);
        Assert.True(formiga.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("idle"));

        Cena.Digita("crescer(formiga)");
        Cena.Digita("crescer(formiga)");
        // crescer also applies once, bringing the scale and gravity back to 1. A later andar puts
        // the animator in its moving state.
        Assert.Equal(1f, formiga.transform.localScale.y, 0.001f);
        Assert.Equal(1f, formiga.GetComponent<Rigidbody2D>().gravityScale);
        Assert.True(crescer.efeitos.isPlaying);
        Cena.Digita("andar(formiga,5)");
        Assert.True(formiga.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("moving"));
    }

    [Fact]
    public void DefenderMostraOEscudoEPrendeORobo()
    {
        Cena.Console();
        GameObject robo = Cena.Robo("robot", 0);
        Defender defender = robo.AddComponent<Defender>();
        defender.shield = new GameObject("escudo");
        defender.shieldSound = robo.AddComponent<AudioSource>();

        Cena.Digita("defender(robot,true)");
        // While the shield is up, andar leaves the robot at x 0. After defender(robot,false), the
        // same command moves it past x 4 within two seconds.
        Assert.True(defender.shield.activeSelf);
        Assert.True(defender.shieldSound.isPlaying);
        Cena.Digita("andar(robot,5)");
        Host.Run(2);
        Assert.Equal(0f, robo.transform.position.x);

        Cena.Digita("defender(robot,false)");
        Assert.False(defender.shield.activeSelf);
        Cena.Digita("andar(robot,5)");
        Host.Run(2);
        Assert.True(robo.transform.position.x > 4);
    }

    [Fact]
    public void OPlayerNaPlataformaEmpurradoDeVoltaEIgnorandoCamadas()
    {
        Cena.Console();
        GameObject robo = Cena.Robo("robot", 0);
        Player_movement movimento = robo.GetComponent<Player_movement>();
        Cena.Objeto("plataforma", 0, -1, false, 11);
        Collider2D caixa = Cena.Objeto("caixa", 0, 0.5f, false, 9).GetComponent<Collider2D>();
        Host.Frame();
        // The robot standing on the platform sets onPlatform on the first frame. By the second
        // frame it no longer touches the box placed over it.
        Assert.True(movimento.onPlatform);
        Host.Frame();
        Assert.False(robo.GetComponent<Collider2D>().IsTouching(caixa));

        Cena.Objeto("parede", 4, 0, true, 10);
        // The wall at x 4 stops a walk of 6 before x 3 and clears the moving flag.
        Cena.Digita("andar(robot,6)");
        Host.Run(3);
        Assert.False(movimento.moving);
        Assert.True(robo.transform.position.x < 3);
    }
}
