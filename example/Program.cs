// The start: does the engine's part with the stand-in in stubs/. It builds one play scene from
// the game's own classes, as the scene would hold them, and runs a few seconds of play at 60
// frames a second, printing what a player would read. PlayerPrefs stay in the stand-in's file, so
// a second run starts from what the first one saved.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static GameObject Object(string tag = "Untagged")
    {
        var o = new GameObject { tag = tag };
        o.SetActive(false);
        return o;
    }

    static Text Label()
    {
        var o = Object();
        var text = o.AddComponent<Text>();
        o.SetActive(true);
        return text;
    }

    static void Main()
    {
        new GameObject().AddComponent<DontDestroyInter>();
        new GameObject().AddComponent<statusPLAYER>();
        new GameObject().AddComponent<powerPotion>();

        var goldLabel = Label();
        goldLabel.gameObject.AddComponent<Gold>();

        var bar = Object();
        var health = bar.AddComponent<Image>();
        var darah = bar.AddComponent<Darah>();
        darah.deaktif = new GameObject("play panel");
        darah.aktifgameover = Object();
        bar.SetActive(true);

        var meter = Object();
        meter.AddComponent<Image>();
        meter.AddComponent<durasirage>();
        meter.SetActive(true);

        var splash = Object();
        splash.AddComponent<SplashB>();
        var heroObject = Object("Player");
        heroObject.AddComponent<Animator>();
        heroObject.AddComponent<Rigidbody2D>();
        var hero = heroObject.AddComponent<Player>();
        hero.shieldest = Object();
        hero.InBLACK = Object();
        hero.efekbos = Object();
        hero.prefabB = splash;
        heroObject.SetActive(true);

        var comboLabel = Label();
        var counter = Object();
        counter.AddComponent<Animator>();
        counter.AddComponent<combo>().textnya = comboLabel.gameObject;
        counter.SetActive(true);
        var payer = Object();
        payer.AddComponent<Animator>();
        payer.AddComponent<bonus>().textanim = Label().gameObject;
        payer.SetActive(true);

        var killLabel = Object();
        var kills = killLabel.AddComponent<Text>();
        killLabel.AddComponent<GoldPalsu>().totalkill = true;
        killLabel.SetActive(true);

        var resultPanel = Object();
        resultPanel.AddComponent<SaveLevel>();

        var enemy = new GameObject { tag = "Enemy" }.AddComponent<Collider2D>();

        Engine.Frame();
        // The level picker chose the furthest open level.
        statusPLAYER.PilihLevel = statusPLAYER.LEVEL;
        Console.WriteLine($"start: gold {Gold.gold}, level {statusPLAYER.LEVEL}");

        Engine.Press(KeyCode.D);
        for (int frame = 1; frame <= 6 * 60; frame++)
        {
            if (frame == 30) hero.Attack();
            if (frame == 60) heroObject.SendMessage("OnTriggerEnter2D", enemy);
            if (frame > 90 && frame <= 110) combo.totalcombo++;
            if (frame == 3 * 60) Engine.Release(KeyCode.D);
            Engine.Frame();
            if (frame % 60 == 0) Print($"{frame / 60}s", hero, health, goldLabel, comboLabel, kills);
        }

        // Clearing the level shows the result panel.
        resultPanel.SetActive(true);
        Engine.Frame();
        Print("end", hero, health, goldLabel, comboLabel, kills);
    }

    static void Print(string when, Player hero, Image health, Text gold, Text combo, Text kills) =>
        Console.WriteLine($"{when}: hero x {hero.transform.position.x:0.00}, health {health.fillAmount:0.000}, " +
            $"gold label {gold.text}, combo label {combo.text}, level {statusPLAYER.LEVEL}, " +
            $"kills label {kills.text.Replace("\n", " / ")}");
}
