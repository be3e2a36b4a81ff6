/*
 * xUnit facts that drive the game scripts with Create for setup, SendMessage in place of engine
 * callbacks, and Advance to run waiting coroutines. The clock, coroutine queue, Resources.assets,
 * Context.CurrentLand and GameUtils.MessageRaised are static, so values, handlers and waiting
 * routines from one fact carry into later ones.
 */
using Pixelnest.BulletML;
using System.Linq;
using UnityEngine;
using Xunit;
using static Example;
using static UnityEngine.MonoBehaviour;

public class GameTests
{
    [Fact]
    public void Decor()
    {
        Resources.assets["Land"] = new LandData { decorPrefab = "Decor" };
        Resources.assets["Decor"] = new GameObject("Decor");
        Context.CurrentLand = "Land";
        GameObject decor = Create<DecorManager>().gameObject;
        decor.SendMessage("Start");
        Assert.Equal("Decor", decor.transform.GetChild(0).gameObject.name);
        // With no current land, a second Start must leave the one existing child.
        Context.CurrentLand = null;
        decor.SendMessage("Start");
        Assert.Equal(1, decor.transform.childCount);
    }

    [Fact]
    public void RocketWeapon()
    {
        BulletSourceScript[] sources = Enumerable.Range(0, 5).Select(i => Create<BulletSourceScript>()).ToArray();
        RocketBulletSources rocket = Create<RocketBulletSources>(("sources", sources));
        string On() => string.Concat(sources.Select(s => s.gameObject.activeSelf ? 1 : 0));
        rocket.SetBulletLevel(2);
        Assert.Equal("10000", On());
        // Level 2 lights source 0 at once, then one more source every 0.3 s.
        Advance(0.3f);
        Assert.Equal("11000", On());
        Advance(0.3f);
        Assert.Equal("11100", On());
        rocket.SetBulletLevel(4);
        Advance(0.3f);
        rocket.SetBulletLevel(4);
        // After level 4, the test expects source 0 to be off within 0.3 s.
        Assert.Equal("01100", On());
        // 0.61 s covers two 0.3 s steps; Advance wakes only routines whose wake time is at or
        // before the end, and wake times summed in float can land just past 0.6.
        Advance(0.61f);
        Assert.Equal("01111", On());
        rocket.Shoot(false);
        Assert.Equal("00000", On());
        // After Shoot(false), later level changes must light nothing, even after 2 s.
        rocket.SetBulletLevel(6);
        Advance(0.3f);
        rocket.SetBulletLevel(5);
        Advance(2);
        Assert.Equal("00000", On());
    }

    [Fact]
    public void SpreadWeapon()
    {
        TextAsset[] files = new[] { "a", "b", "c" }.Select(t => new TextAsset { text = t }).ToArray();
        BulletSourceScript source = Create<BulletSourceScript>();
        SpreadBulletSources spread = Create<SpreadBulletSources>(("shootSpreads", files), ("source", source));
        spread.SetBulletLevel(4);
        // Pattern changes only when Start reads xmlFile and Reset copies it, so the second file
        // must go through both; levels 4 and 5 share it.
        Assert.Equal("b", source.pattern);
        spread.SetBulletLevel(5);
        Assert.Equal("b", source.pattern);
        spread.Shoot(false);
        Assert.False(source.gameObject.activeSelf);
    }

    [Fact]
    public void RocketHit()
    {
        object raised = null;
        GameUtils.MessageRaised += m => raised = m;
        RocketScript bullet = Create<RocketScript>();
        bullet.OnHit();
        Assert.False(bullet.gameObject.activeSelf);
        Assert.Same(bullet, ((RocketHitMeassage)raised).bullet);
    }

    [Fact]
    public void Explosion()
    {
        int damage = GameUtils.GetDamageFromTag("PlayerRocket");
        Enemy enemy = Create<Enemy>(("hitPoints", damage + 1));
        BoxCollider2D target = enemy.gameObject.AddComponent<BoxCollider2D>();
        BoxCollider2D blast = new GameObject("Blast").AddComponent<BoxCollider2D>();
        GameObject explosion = Create<RocketExplosion>(("explosionCollider", blast)).gameObject;
        explosion.SendMessage("OnTriggerEnter2D", target);
        // Rocket damage is 2, so hit points go from 3 to 1 on entry.
        Assert.Equal(1, enemy.hitPoints);
        explosion.SendMessage("OnTriggerStay2D", target);
        explosion.SendMessage("OnTriggerStay2D", target);
        // Two stays cost one hit in total: 1 - 2 = -1, at which point Enemy deactivates.
        Assert.Equal(1 - damage, enemy.hitPoints);
        Advance(0.25f);
        Assert.False(blast.enabled);
        Advance(0.25f);
        Assert.False(explosion.activeSelf);
        explosion.SetActive(true);
        // Reactivation sends OnEnable, which must re-enable the blast collider.
        Assert.True(blast.enabled);
    }

    [Fact]
    public void PlayerLaser()
    {
        GameObject laser = Create<PlayerLazer>(("range", 5f)).gameObject;
        Renderer renderer = laser.AddComponent<Renderer>();
        laser.SendMessage("Update");
        // Despite range 5, the scale must stay at the material's default (1, 1).
        Assert.Equal(new Vector2(1, 1), renderer.material.mainTextureScale);
    }
}
