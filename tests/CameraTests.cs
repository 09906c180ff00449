using UnityEngine;
using TMPro;
using Xunit;

public class CameraTests
{
    static GameObject Camera()
    {
        GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraEdge>();
        cam.AddComponent<CameraScroll>();
        return cam;
    }

    [Fact]
    public void ChegouAoFinalDevolveACameraAoCameraEdgeQuandoNaoHaInimigos()
    {
        // Host keeps the scene in static lists, so without Clear the objects, log and time from an
        // earlier test would stay in this one.
        Host.Clear();
        GameObject cam = Camera();
        cam.GetComponent<CameraEdge>().enabled = false;
        cam.transform.position = new Vector3(40, 15, -10);
        GameObject robo = new GameObject("robot");
        Cena6_CameraFollow follow = cam.AddComponent<Cena6_CameraFollow>();
        follow.targetToFollow = robo.transform;
        GameObject spawner = new GameObject("spawner");
        spawner.AddComponent<SpawnEnemies>();
        spawner.AddComponent<Current_enemies>();
        GameObject inimigo = new GameObject("inimigo") { tag = "Enemy" };
        sceneObjs objs = new GameObject("objs").AddComponent<sceneObjs>();
        objs.spawnEnemiesObj = spawner;
        objs.cameraPrincipal = cam;

        objs.StartCoroutine(objs.chegouAoFinal());
        // Run(1) is 50 frames of 0.02 s; the coroutine has already run up to its first yield
        // inside StartCoroutine.
        Host.Run(1);
        Assert.False(spawner.GetComponent<SpawnEnemies>().enabled);
        Assert.True(follow.enabled);

        // Destroy only takes effect at the end of the next frame, so Run(0.1f) gives 5 frames,
        // some of them after the enemy is gone.
        Object.Destroy(inimigo);
        Host.Run(0.1f);
        CameraEdge edge = cam.GetComponent<CameraEdge>();
        Assert.True(edge.enabled);
        Assert.False(follow.enabled);
        Assert.Equal((23f, 69f, 12.2f, 70f), (edge.minX, edge.maxX, edge.minY, edge.maxY));

        robo.transform.position = new Vector3(50, 50, 0);
        // The mouse sits one pixel inside the right edge: after 1 s x is 33, and after 10 more it
        // stays at 69, the maxX checked above.
        Host.MoveMouse(new Vector3(Screen.width - 1, Screen.height / 2, 0));
        Host.Run(1);
        Assert.Equal(33f, cam.transform.position.x, 0.01f);
        Host.Run(10);
        Assert.Equal(69f, cam.transform.position.x, 0.01f);
    }

    [Fact]
    public void RodaDoMouseAproximaDentroDosLimitesAteOFimDoNivel()
    {
        Host.Clear();
        GameObject cam = Camera();
        Host.Scroll(1);
        // A scroll lasts for one Frame only, because Frame clears it, so each step needs its own
        // Scroll; eleven steps end at 30.
        Host.Frame();
        Assert.Equal(55f, cam.GetComponent<Camera>().fieldOfView);
        for (int i = 0; i < 10; i++) { Host.Scroll(1); Host.Frame(); }
        Assert.Equal(30f, cam.GetComponent<Camera>().fieldOfView);

        GameObject contador = new GameObject("MovsCounter");
        contador.AddComponent<Movimentos>().texto = contador.AddComponent<TextMeshProUGUI>();
        EndGame1 fim = new GameObject("fim").AddComponent<EndGame1>();
        fim.ui = new GameObject[0];
        fim.starDesempenho = fim.gameObject.AddComponent<TextMeshProUGUI>();
        Host.Frame();
        Host.Scroll(-1);
        Host.Frame();
        Assert.False(cam.GetComponent<CameraScroll>().enabled);
        Assert.False(cam.GetComponent<CameraEdge>().enabled);
        Assert.Equal(30f, cam.GetComponent<Camera>().fieldOfView);
    }

    [Fact]
    public void CamerasSeguemOAlvoEMiramNoRobo()
    {
        Host.Clear();
        GameObject robo = new GameObject("robot");
        robo.transform.position = new Vector3(3, 4, 0);
        followPlayer segue = new GameObject("segue").AddComponent<followPlayer>();
        segue.target = robo;
        Cena6_CameraFollow cena6 = new GameObject("cena6").AddComponent<Cena6_CameraFollow>();
        cena6.transform.position = new Vector3(0, 0, -10);
        (cena6.targetToFollow, cena6.adicionalY) = (robo.transform, 2);
        LookAtTarget mira = new GameObject("mira").AddComponent<LookAtTarget>();
        // This one frame runs Start and Update of all three scripts. The aiming object sits at the
        // origin, so (0.6, 0.8, 0) is (3, 4, 0) divided by its length 5. Vector3 equality is exact
        // in this stub, so the floats must match exactly.
        Host.Frame();
        Assert.Equal(new Vector3(0.6f, 0.8f, 0), mira.transform.forward);

        robo.transform.position = new Vector3(7, 1, 0);
        Host.Frame();
        Assert.Equal(new Vector3(7, 1, 0), segue.transform.position);
        // x 7 and y 1 + adicionalY 2 come from the robot, while z stays at the -10 set above.
        Assert.Equal(new Vector3(7, 3, -10), cena6.transform.position);
        Assert.Equal(new Vector3(0.6f, 0.8f, 0), mira.transform.forward);
    }
}
