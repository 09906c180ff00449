/*
 * These tests cover three kinds of enemy. Enemy fires shots from a prefab on a cooldown, in a
 * direction chosen by its Direction value. ShootingEnemy aims at the robot's position, and
 * SpawnEnemies places enemies inside the rectangle between two marker objects. Tiro builds the
 * shared shot prefab. Fired shots become children of their shooter, so the tests reach them
 * through GetChild and childCount.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    static GameObject Tiro<T>(float speed) where T : MonoBehaviour
    {
        // The shot gets a small collider of 0.2 by 0.2, plus whichever projectile script is asked
        // for.
        GameObject tiro = Host.Prefab(Cena.Objeto("tiro", 0));
        tiro.GetComponent<Collider2D>().size = new Vector2(0.2f, 0.2f);
        MonoBehaviour script = tiro.AddComponent<T>();
        // Only Projectile receives a lifeTime of 3. Projectile_To_Target is given only a speed.
        if (script is Projectile p) (p.speed, p.lifeTime) = (speed, 3);
        if (script is Projectile_To_Target alvo) alvo.speed = speed;
        return tiro;
    }

    [Fact]
    public void TirosAndamConformeADirecaoDerrubamOPlayerEQuebramNaParede()
    {
        Host.Clear();
        GameObject robo = Cena.Robo("robot", 2);
        Enemy esquerda = new GameObject("e1") { tag = "Enemy" }.AddComponent<Enemy>();
        esquerda.transform.position = new Vector3(5, 0, 0);
        (esquerda.Direction, esquerda.shotCooldown, esquerda.projectile) = (1, 1, Tiro<Projectile>(2));
        Enemy direita = new GameObject("e2") { tag = "Enemy" }.AddComponent<Enemy>();
        direita.transform.position = new Vector3(-5, 10, 0);
        (direita.Direction, direita.shotCooldown, direita.projectile) = (0, 10, esquerda.projectile);
        Cena.Objeto("parede", -3, 10).tag = "Wall";

        Host.Run(1.05f);
        Transform tiro = esquerda.transform.GetChild(0);
        Host.Run(0.5f);
        Assert.Equal(4f, tiro.position.x, 0.1f);
        Host.Run(1);
        // The robot at x 2 is about 1 s of travel further on. Contact deactivates the robot, while
        // the shot carries on.
        Assert.False(robo.activeSelf);
        Assert.True(tiro);
        Host.Run(1.5f);
        // The shot was fired near 1 s and has now lived about 3 s, which matches its lifeTime of
        // 3.
        Assert.False(tiro);

        // With a cooldown of 10, the second enemy has fired once by about 10.35 s and its shot
        // moves toward +x. The wall at x -3 stops it about a second later.
        Host.Run(6.3f);
        Assert.Equal(1, direita.transform.childCount);
        Assert.True(direita.transform.GetChild(0).position.x > -5);
        Host.Run(1);
        Assert.Equal(0, direita.transform.childCount);
    }

    [Fact]
    public void AtiradorMiraOndeORoboEstava()
    {
        Host.Clear();
        GameObject robo = Cena.Robo("robot", 3, 4);
        ShootingEnemy atirador = new GameObject("atirador").AddComponent<ShootingEnemy>();
        (atirador.shotCooldown, atirador.projectile) = (100, Tiro<Projectile_To_Target>(5));
        Host.Run(1.6f);
        Transform tiro = atirador.transform.GetChild(0);
        Assert.Equal(new Vector3(0.6f, 0.8f, 0), tiro.forward);
        Host.Run(0.3f);
        Assert.Equal(4f / 3, tiro.position.y / tiro.position.x, 0.01f);
        Host.Run(0.5f);
        Assert.False(robo.activeSelf);
    }

    [Fact]
    public void SpawnerCriaInimigosDentroDoRetanguloAteOLimite()
    {
        Host.Clear();
        SpawnEnemies spawner = new GameObject("spawner").AddComponent<SpawnEnemies>();
        Current_enemies contagem = spawner.gameObject.AddComponent<Current_enemies>();
        spawner.enemyPrefab = Host.Prefab(new GameObject("inimigo") { tag = "Enemy" });
        spawner.spawnParticle = Host.Prefab(new GameObject("particula")).AddComponent<ParticleSystem>();
        (spawner.minGO, spawner.maxGO) = (new GameObject("min"), new GameObject("max"));
        spawner.maxGO.transform.position = new Vector3(10, 5, 0);
        (spawner.instantiateTime, spawner.maxEnemies) = (1, 1);

        // With instantiateTime 1, no enemy is counted at 1.9 s but one is counted by 2.1 s.
        Host.Run(1.9f);
        Assert.Equal(0, contagem.currentEnemies);
        Host.Run(0.2f);
        Assert.Equal(1, contagem.currentEnemies);
        Host.Run(5);
        GameObject[] inimigos = GameObject.FindGameObjectsWithTag("Enemy");
        // After five more seconds the count is still maxEnemies, 1. Every tagged enemy lies
        // between the min marker at the origin and the max marker at (10, 5).
        Assert.Equal(spawner.maxEnemies, contagem.currentEnemies);
        Assert.All(inimigos, i => Assert.True(i.transform.position.x >= 0 && i.transform.position.x <= 10 && i.transform.position.y <= 5));
        // Two children stay under the spawner, and one of them carries a ParticleSystem.
        Assert.Equal(2, spawner.transform.childCount);
        Assert.NotNull(spawner.GetComponentInChildren<ParticleSystem>());
    }
}
