/*
 * Small scene scripts are placed on bare objects and checked over time. Falas and Falas1 set
 * dialogue text, NomePai copies its parent's name into a label, and PlatEffector turns the
 * effector's rotational offset by its descer flag. ConeScale sizes a cone under a Light, and
 * playLaser's coroutines play a sound and switch the laser off. The second test checks that
 * Elevador carries players as children and that a Destroyer sends a player back to the origin.
 */
using UnityEngine;
using TMPro;
using Xunit;

public class SceneTests
{
    [Fact]
    public void FalasRotulosLaserEfetorElevadorEConeFazemSuaParte()
    {
        Host.Clear();
        Falas falas = new GameObject("preso").AddComponent<Falas>();
        falas.gameObject.AddComponent<TextMeshPro>();
        Falas1 balao = new GameObject("balao").AddComponent<Falas1>();
        balao.gameObject.AddComponent<TextMeshPro>();
        (balao.balloon, balao.text_in_balloon) = (balao.gameObject, new GameObject("texto"));
        TextMeshPro rotulo = new GameObject("rotulo").AddComponent<TextMeshPro>();
        rotulo.gameObject.AddComponent<NomePai>();
        rotulo.transform.SetParent(falas.transform);
        PlatEffector plataforma = new GameObject("plataforma").AddComponent<PlatEffector>();
        plataforma.gameObject.AddComponent<PlatformEffector2D>();
        plataforma.descer = true;
        Transform cone = new GameObject("cone").transform;
        cone.SetParent(new GameObject("luz").AddComponent<Light>().transform);
        cone.gameObject.AddComponent<ConeScale>();
        Host.Frame();
        // After one frame the label shows its parent's name, "preso", and the cone's scale is
        // (3.25, 3.25, 6).
        Assert.Equal("preso", rotulo.text);
        Assert.Equal(new Vector3(3.25f, 3.25f, 6), cone.localScale);

        Host.Run(4);
        Assert.Equal("Como posso te ajudar?", balao.GetComponent<TextMeshPro>().text);
        // Setting i to 3 and stepping single frames until it changes leaves "socorro!" as the
        // text.
        falas.i = 3;
        while (falas.i == 3) Host.Frame();
        Assert.Equal("socorro!", falas.GetComponent<TextMeshPro>().text);
        Host.Run(2);
        // While descer is true the offset stays at 0. Within 0.6 s of clearing descer it becomes
        // 180.
        Assert.Equal(0f, plataforma.GetComponent<PlatformEffector2D>().rotationalOffset);
        plataforma.descer = false;
        Host.Run(0.6f);
        Assert.Equal(180f, plataforma.GetComponent<PlatformEffector2D>().rotationalOffset);
        Host.Run(5);
        Assert.False(balao.text_in_balloon.activeSelf);

        playLaser laser = new GameObject("laser").AddComponent<playLaser>();
        laser.somLaser = laser.gameObject.AddComponent<AudioSource>();
        // Each check follows StartCoroutine directly, so it relies on the work the coroutine does
        // before its first yield.
        laser.StartCoroutine(laser.soltaSom());
        Assert.True(laser.somLaser.isPlaying);
        laser.StartCoroutine(laser.desligaLaser());
        Assert.False(laser.gameObject.activeSelf);
    }

    [Fact]
    public void ElevadorCarregaPlayersEDestroyerDevolveAoInicio()
    {
        Host.Clear();
        GameObject personagens = new GameObject("Characters");
        GameObject robo = Cena.Robo("robot", 0);
        robo.transform.SetParent(personagens.transform);
        robo.AddComponent<Spawn_When_Destroy>();
        GameObject elevador = Cena.Objeto("elevador", 10);
        elevador.AddComponent<Elevador>();
        Cena.Objeto("abismo", 30, 0, false).tag = "Destroyer";
        Host.Frame();

        robo.transform.position = new Vector3(10, 0, 0);
        Host.Frame();
        // Stepping onto the elevator at x 10 makes the elevator the robot's parent. Moving the
        // elevator therefore moves the robot, and stepping off returns the robot to Characters.
        Assert.Same(elevador.transform, robo.transform.parent);
        elevador.transform.position = new Vector3(10, 5, 0);
        Assert.Equal(new Vector3(10, 5, 0), robo.transform.position);
        robo.transform.position = new Vector3(20, 0, 0);
        Host.Frame();
        Assert.Same(personagens.transform, robo.transform.parent);

        robo.transform.position = new Vector3(30, 0, 0);
        Host.Frame();
        // Touching the Destroyer at x 30 puts the robot back at the origin, where it began.
        Assert.Equal(Vector3.zero, robo.transform.position);
    }
}
