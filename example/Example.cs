/*
 * Runs the game scripts with no game loop. Create builds each component the way a scene load
 * would. SendMessage takes the place of engine callbacks such as Start, Update and trigger events.
 * MonoBehaviour.Advance moves the shared clock so that waiting coroutines run. Each section prints
 * what the matching test asserts: decor spawning, rocket and spread weapon levels, the rocket hit
 * message, explosion damage and timing, and laser texture scale. The clock, the coroutine queue,
 * Resources.assets and GameUtils.MessageRaised are static, so anything one section leaves waiting
 * or subscribed still acts during a later section.
 */
using Pixelnest.BulletML;
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Example
{
    // As the engine's loader does: inactive, serialized fields set, then activated.
    public static T Create<T>(params (string field, object value)[] fields) where T : Component, new()
    {
        GameObject g = new(typeof(T).Name);
        g.SetActive(false);
        T component = g.AddComponent<T>();
        // GetField with NonPublic also finds protected fields that a base class declares, but not
        // a base class's private ones; a name it cannot find gives null, and the SetValue call
        // then throws NullReferenceException.
        foreach (var (field, value) in fields)
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        g.SetActive(true);
        return component;
    }

    public static void Main()
    {
        Resources.assets["Forest"] = new LandData { decorPrefab = "ForestDecor" };
        Resources.assets["ForestDecor"] = new GameObject("ForestDecor");
        Context.CurrentLand = "Forest";
        GameObject decor = Create<DecorManager>().gameObject;
        // Start is sent by hand, since nothing here makes the engine's own calls.
        decor.SendMessage("Start");
        Console.WriteLine("Decor: " + decor.transform.GetChild(0).gameObject.name);

        BulletSourceScript[] sources = Enumerable.Range(0, 5).Select(i => Create<BulletSourceScript>()).ToArray();
        string SourcesOn() => string.Concat(sources.Select(s => s.gameObject.activeSelf ? 1 : 0));
        RocketBulletSources rocket = Create<RocketBulletSources>(("sources", sources));
        foreach (int level in new[] { 0, 2, 4, 6, 5 })
        {
            rocket.SetBulletLevel(level);
            Console.Write($"Rocket level {level}: sources on {SourcesOn()}");
            MonoBehaviour.Advance(1.5f);
            Console.WriteLine(", at 1.5 s " + SourcesOn());
        }

        TextAsset[] spreads = new[] { 3, 5, 7 }.Select(n => new TextAsset { text = $"<bulletml><action label=\"spread{n}\"/></bulletml>" }).ToArray();
        BulletSourceScript source = Create<BulletSourceScript>(("xmlFile", spreads[0]));
        source.gameObject.SendMessage("Start");
        SpreadBulletSources spread = Create<SpreadBulletSources>(("shootSpreads", spreads), ("source", source));
        foreach (int level in new[] { 2, 3, 4, 6 })
        {
            spread.SetBulletLevel(level);
            Console.WriteLine($"Spread level {level} fires {source.pattern}");
        }
        spread.Shoot(false);
        Console.WriteLine("Spread on after Shoot(false): " + source.gameObject.activeSelf);

        GameUtils.MessageRaised += m => Console.WriteLine("Hit by " + ((RocketHitMeassage)m).bullet.gameObject.name);
        RocketScript bullet = Create<RocketScript>();
        bullet.OnHit();
        Console.WriteLine("Bullet ended: " + !bullet.gameObject.activeSelf);

        Enemy enemy = Create<Enemy>(("hitPoints", 5));
        BoxCollider2D blast = new GameObject("Blast").AddComponent<BoxCollider2D>();
        GameObject explosion = Create<RocketExplosion>(("explosionCollider", blast)).gameObject;
        // The collider returned by AddComponent is the trigger argument; the Explosion test
        // expects one entry to cost 2, so 5 hit points print as 3.
        explosion.SendMessage("OnTriggerEnter2D", enemy.gameObject.AddComponent<BoxCollider2D>());
        Console.WriteLine("Enemy hit points: " + enemy.hitPoints);
        MonoBehaviour.Advance(0.3f);
        Console.Write("Blast on at 0.3 s: " + blast.enabled);
        MonoBehaviour.Advance(0.3f);
        Console.WriteLine(", explosion active at 0.6 s: " + explosion.activeSelf);

        GameObject laser = Create<PlayerLazer>(("range", 5f)).gameObject;
        Material material = laser.AddComponent<Renderer>().material;
        laser.SendMessage("Update");
        // The laser test expects (1, 1) here, even with range 5.
        Console.WriteLine($"Laser texture scale: ({material.mainTextureScale.x}, {material.mainTextureScale.y})");
    }
}
