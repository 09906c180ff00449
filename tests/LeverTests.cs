/*
 * Lever and button effect components watch the ligado and interagir flags of BotaoScript and
 * OneTimeClick. The tests set those flags directly instead of going through commands. The first
 * test attaches several effects to one button and one lever, then checks a frame with the flags
 * off, a frame with them on, and a frame with the button off again. The second test checks
 * Botao4_ativado, which acts on interagir after a delay.
 */
using UnityEngine;
using Xunit;

public class LeverTests
{
    static GameObject Inimigo()
    {
        GameObject inimigo = new GameObject("inimigo") { tag = "Enemy" };
        // A cooldown of 100 keeps this enemy from firing during the tests. A gravityScale of 0
        // makes it visible when Botao4_ativado later sets it to 1.
        inimigo.AddComponent<Enemy>().shotCooldown = 100;
        inimigo.AddComponent<Rigidbody2D>().gravityScale = 0;
        return inimigo;
    }

    [Fact]
    public void AlavancasLigamSeusEfeitos()
    {
        Host.Clear();
        BotaoScript botao = new GameObject("botao").AddComponent<BotaoScript>();
        Botoao1_ativado desliga = botao.gameObject.AddComponent<Botoao1_ativado>();
        desliga.scriptInimigo = Inimigo().GetComponent<Enemy>();
        desliga.scriptInimigo.transform.position = new Vector3(3, 2, 0);
        desliga.particulaFaisca = new GameObject("faisca").AddComponent<ParticleSystem>();
        desliga.failEnemySound = botao.gameObject.AddComponent<AudioSource>();
        Collider2D porta = Cena.Objeto("porta", 20).GetComponent<Collider2D>();
        porta.gameObject.AddComponent<DesabilitaCollider>()._botao = botao;
        botao.gameObject.AddComponent<On_Alavanca3_On>().objeto = Cena.Objeto("grade", 30).GetComponent<Collider2D>();

        new GameObject("formiga");
        new GameObject("formigaClone");
        GameObject alavanca = new GameObject("alavanca");
        alavanca.AddComponent<Animator>();
        OneTimeClick click = alavanca.AddComponent<OneTimeClick>();
        On_Alavanca2 troca = alavanca.AddComponent<On_Alavanca2>();
        (troca.formigao, troca.HelpingPanel) = (new GameObject("formigao"), new GameObject("painel"));
        troca.formigao.SetActive(false);
        troca.HelpingPanel.SetActive(false);
        troca.desabilitaColl = Cena.Objeto("passagem", 40);
        Cena6_Ativa_alavanca2 cena6 = alavanca.AddComponent<Cena6_Ativa_alavanca2>();
        cena6.enemySpawner = new GameObject("spawner");
        cena6.enemySpawner.SetActive(false);
        cena6.cameraPrincipal = new GameObject("camera");
        cena6.cameraPrincipal.AddComponent<Camera>();
        cena6.cameraPrincipal.AddComponent<CameraEdge>();
        cena6.cameraPrincipal.AddComponent<Cena6_CameraFollow>().enabled = false;
        // Even with both flags off, one frame removes the object named formiga. The door collider
        // stays on at this point.
        Host.Frame();
        Assert.Null(GameObject.Find("formiga"));
        Assert.True(porta.enabled);

        botao.ligado = true;
        click.ligado = true;
        // One frame after the flags go up, all the effects apply together. The enemy script is
        // disabled, sparks play at the enemy's position (3, 2), and the door, grate and passage
        // colliders are off. formigaClone is removed, formigao and its panel appear, and the
        // spawner activates. The camera swaps CameraEdge for Cena6_CameraFollow and its field of
        // view becomes 63.
        Host.Frame();
        Assert.False(desliga.scriptInimigo.enabled);
        Assert.True(desliga.particulaFaisca.isPlaying);
        Assert.Equal(new Vector3(3, 2, 0), desliga.particulaFaisca.transform.position);
        Assert.False(porta.enabled);
        Assert.False(On_Alavanca3(botao).enabled);
        Assert.Null(GameObject.Find("formigaClone"));
        Assert.True(troca.formigao.activeSelf && troca.HelpingPanel.activeSelf);
        Assert.False(troca.desabilitaColl.GetComponent<Collider2D>().enabled);
        Assert.True(cena6.enemySpawner.activeSelf);
        Assert.False(cena6.cameraPrincipal.GetComponent<CameraEdge>().enabled);
        Assert.True(cena6.cameraPrincipal.GetComponent<Cena6_CameraFollow>().enabled);
        Assert.Equal(63f, cena6.cameraPrincipal.GetComponent<Camera>().fieldOfView);

        botao.ligado = false;
        // Turning the button off restores the door and grate colliders. The lever effects are not
        // checked again.
        Host.Frame();
        Assert.True(porta.enabled);
        Assert.True(On_Alavanca3(botao).enabled);
    }

    static Collider2D On_Alavanca3(BotaoScript botao) => botao.GetComponent<On_Alavanca3_On>().objeto;

    [Fact]
    public void Botao4DerrubaOInimigoECriaCaixasAteOLimiteComEspera()
    {
        Host.Clear();
        BotaoScript botao = new GameObject("botao").AddComponent<BotaoScript>();
        Botao4_ativado caixas = botao.gameObject.AddComponent<Botao4_ativado>();
        caixas.enemy = Inimigo();
        caixas.failEnemySound = botao.gameObject.AddComponent<AudioSource>();
        caixas.gameObj_caixa = Host.Prefab(new GameObject("caixa"));
        caixas.instantiatePosition = new GameObject("posicao").transform;

        botao.interagir = true;
        // With interagir raised, nothing happens at 4.9 s. By 5.1 s the enemy is disabled, its
        // gravityScale is 1 and one crate sits under instantiatePosition. The next crate does not
        // appear within 4.8 more seconds, but it has appeared by 15 seconds after that.
        Host.Run(4.9f);
        Assert.True(caixas.enemy.GetComponent<Enemy>().enabled);
        Host.Run(0.2f);
        Assert.False(caixas.enemy.GetComponent<Enemy>().enabled);
        Assert.Equal(1f, caixas.enemy.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(1, caixas.instantiatePosition.childCount);
        Host.Run(4.8f);
        Assert.Equal(1, caixas.instantiatePosition.childCount);
        Host.Run(15);
        Assert.Equal(2, caixas.instantiatePosition.childCount);
    }
}
