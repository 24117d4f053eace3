/*
 * Checks the HUD pieces: combo gold, the target marker, short-lived effects, health and special
 * bars, and the GoldPalsu labels with their potion buttons. Tests build the components on new
 * objects, set the statics they read (combo, Darah, specialstamina, powerPotion and others),
 * advance frames with Engine, and assert on fill amounts, label text, active flags and payouts.
 * Several tests change Time.timeScale, because some timers here run on scaled time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests : GameTest
{
    /// <summary>The gold label, the combo counter and the bonus payer, as the play scene holds them.</summary>
    static Text ComboScene()
    {
        GoldLabel();
        var counter = Obj();
        counter.AddComponent<Animator>();
        var c = counter.AddComponent<combo>();
        c.textnya = With<Text>().gameObject;
        counter.SetActive(true);
        var payer = Obj();
        payer.AddComponent<Animator>();
        payer.AddComponent<bonus>().textanim = With<Text>().gameObject;
        payer.SetActive(true);
        Engine.Frame();
        // Returns the combo counter's Text, the one that shows "N COMBO".
        return c.textnya.GetComponent<Text>();
    }

    /// <summary>
    /// Each hit gets its own frame, so the counter sees every step.
    /// </summary>
    static void Hits(int n)
    {
        for (int i = 0; i < n; i++)
        {
            combo.totalcombo++;
            Engine.Frame();
        }
    }

    [Fact]
    public void Job12_combo_gold_pays_the_tier_the_combo_reached()
    {
        var label = ComboScene();
        // A 20-hit combo pays 8 per hit, 160 in total, once it has stopped for 3 s.
        Hits(20);
        Assert.Equal("20 COMBO", label.text);
        Engine.Run(3);
        Assert.Equal(20 * 8, Gold.gold);

        // The count starts over after a payout, and 100 hits reach the next tier at 31 per hit:
        // 160 + 3100.
        Hits(100);
        Engine.Run(3);
        Assert.Equal(160 + 100 * 31, Gold.gold);

        // A combo of 5 pays only 2 per hit, so the tier is set by the count reached, not by the
        // best earlier combo.
        Hits(5);
        Engine.Run(3);
        Assert.Equal(160 + 3100 + 5 * 2, Gold.gold);

        // goldkalidua = 2 doubles the 100-hit rate to 62: 3270 + 6200.
        statusPLAYER.goldkalidua = 2;
        Hits(100);
        Engine.Run(3);
        Assert.Equal(3270 + 100 * 62, Gold.gold);
    }

    [Fact]
    public void A_stopped_combo_is_paid_after_123_s_at_once_when_slowed_and_not_at_all_when_empty()
    {
        ComboScene();
        // bonbon is still 0 at 1.2 s after the last hit and 10 (5 × 2) by 1.3 s. Gold has taken it
        // by 2.8 s.
        Hits(5);
        Engine.Run(1.2f);
        Assert.Equal(0, bonus.bonbon);
        Engine.Run(0.1f);
        Assert.Equal(10, bonus.bonbon);
        Engine.Run(1.5f);
        Assert.Equal(10, Gold.gold);

        // With no new hits, three more seconds pay nothing.
        Engine.Run(3);
        Assert.Equal(10, Gold.gold);

        Hits(5);
        // At a time scale of 0.2 the stopped combo is paid on the very next frame.
        Time.timeScale = 0.2f;
        Engine.Frame();
        Assert.Equal(20, Gold.gold);

        Engine.Frame();
        Time.timeScale = 1;
        Hits(5);
        Time.timeScale = 0.2f;
        Engine.Frame();
        Assert.Equal(30, Gold.gold);
    }

    [Fact]
    public void Job2_marker_sits_at_the_targets_viewport_point()
    {
        // The target is 5 × 16/9 ≈ 8.89 to the right of the camera and 5 below it. The marker must
        // land on viewport (1, 0), the lower-right corner.
        var cam = With<Camera>("MainCamera");
        cam.transform.position = new Vector3(10, 0);
        var marker = With<wanted>();
        marker.target = new GameObject().transform;
        marker.target.position = new Vector3(10 + 5 * 16f / 9, -5);
        Engine.Frame();
        Assert.Equal(1f, marker.transform.position.x, 4);
        Assert.Equal(0f, marker.transform.position.y, 4);
    }

    [Fact]
    public void Job9_SplashB_flies_right_for_2_s_and_beberapadetik_lasts_015_s()
    {
        var splash = With<SplashB>();
        var flash = With<beberapadetik>();
        // beberapadetik is still there at 0.1 s and gone by 0.2 s.
        Engine.Run(0.1f);
        Assert.True(InScene(flash.gameObject));
        Engine.Run(0.1f);
        Assert.False(InScene(flash.gameObject));
        // SplashB is at x ≈ 12 after 1 s. It is still there at 1.95 s and removed by 2.05 s.
        Engine.Run(0.8f);
        Assert.Equal(12f, splash.transform.position.x, 1);
        Engine.Run(0.95f);
        Assert.True(InScene(splash.gameObject));
        Engine.Run(0.1f);
        Assert.False(InScene(splash.gameObject));
    }

    /// <summary>
    /// Builds an active Darah bar with its two panels and runs one frame, so its start-up code has
    /// run.
    /// </summary>
    static Image HealthBar(out Darah darah)
    {
        var bar = Obj();
        var image = bar.AddComponent<Image>();
        darah = bar.AddComponent<Darah>();
        darah.deaktif = new GameObject();
        darah.aktifgameover = Obj();
        bar.SetActive(true);
        Engine.Frame();
        return image;
    }

    [Fact]
    public void Job10_health_bar_and_game_over_after_06_s_of_slow_motion()
    {
        // darahup is loaded from storage when the bar starts.
        PlayerPrefs.SetInt("darahup", 4);
        var image = HealthBar(out var bar);
        Assert.Equal(4, Darah.darahup);
        Darah.darah = 0.4f;
        Engine.Frame();
        Assert.Equal(0.4f, image.fillAmount);

        // At 0 health the game slows to 0.2. Game over comes after 0.6 s of scaled time: 2.9 s ×
        // 0.2 = 0.58 is too early, and 3.1 s × 0.2 = 0.62 is past it.
        Darah.darah = 0;
        Engine.Frame();
        Assert.Equal(0.2f, Time.timeScale);
        Engine.Run(2.9f);
        Assert.False(bar.aktifgameover.activeSelf);
        Engine.Run(0.2f);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(bar.aktifgameover.activeSelf);
        Assert.False(bar.deaktif.activeSelf);

        // darahup is written back when the bar is destroyed.
        Darah.darahup = 5;
        Object.Destroy(bar.gameObject);
        Engine.Frame();
        Assert.Equal(5, PlayerPrefs.GetInt("darahup", 0));
    }

    [Fact]
    public void Health_above_0_brings_the_play_panel_back_and_a_won_mode_has_no_game_over()
    {
        // Any health above 0 brings the play panel back and hides game over on the next frame.
        HealthBar(out var bar);
        bar.aktifgameover.SetActive(true);
        bar.deaktif.SetActive(false);
        Engine.Frame();
        Assert.True(bar.deaktif.activeSelf);
        Assert.False(bar.aktifgameover.activeSelf);

        // Once the mode is won, health below 0 is clamped to 0 and time is never slowed.
        survivalMode.udahmenang = true;
        Darah.darah = -0.5f;
        Engine.Run(4);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, Darah.darah);
    }

    [Fact]
    public void Job11_special_bar_shows_the_specials_at_03_05_07()
    {
        var o = Obj();
        var image = o.AddComponent<Image>();
        var bar = o.AddComponent<specialstamina>();
        bar.specialA = new GameObject();
        bar.specialB = new GameObject();
        bar.specialC = new GameObject();
        o.SetActive(true);
        // The fill follows special, and at 0.4 only specialA (0.3) shows.
        specialstamina.special = 0.4f;
        Engine.Frame();
        Assert.Equal(0.4f, image.fillAmount);
        Assert.Equal((true, false, false), (bar.specialA.activeSelf, bar.specialB.activeSelf, bar.specialC.activeSelf));
        // Holding W raises special: past 0.5 within 0.25 s, and past 0.7 within 0.55 s.
        Engine.Press(KeyCode.W);
        Engine.Run(0.25f);
        Assert.Equal((true, true, false), (bar.specialA.activeSelf, bar.specialB.activeSelf, bar.specialC.activeSelf));
        Engine.Run(0.3f);
        Assert.Equal((true, true, true), (bar.specialA.activeSelf, bar.specialB.activeSelf, bar.specialC.activeSelf));
        Engine.Release(KeyCode.W);
        // Below 0, special is clamped to 0 and every special is hidden.
        specialstamina.special = -1;
        Engine.Frame();
        Assert.Equal((false, false, false), (bar.specialA.activeSelf, bar.specialB.activeSelf, bar.specialC.activeSelf));
        Assert.Equal(0f, specialstamina.special);
    }

    /// <summary>
    /// Builds a GoldPalsu label with a "petir" effect object. The flags are set before activation,
    /// so they are in place when it starts.
    /// </summary>
    static GoldPalsu Palsu(System.Action<GoldPalsu> flags)
    {
        var o = Obj();
        o.AddComponent<Text>();
        var label = o.AddComponent<GoldPalsu>();
        label.PETIR = Obj("petir");
        flags(label);
        o.SetActive(true);
        return label;
    }

    static string Shown(GoldPalsu label) => label.GetComponent<Text>().text;

    [Fact]
    public void Job14_the_first_set_flag_picks_the_label_and_USEPOTION_uses_each_set_potion()
    {
        var timer = Palsu(l => { l.waktustaminaSS = true; l.potionDARAH = true; });
        var chest = Palsu(l => l.CHESTungu = true);
        var potions = Palsu(l => { l.potionDARAH = true; l.potionRAGE = true; l.potionSHIELD = true; l.potionPETIR = true; });
        // 599 s reads as "09:59". waktustaminaSS comes first among the timer label's flags, so it
        // shows the timer and not the health potion count.
        DontDestroyInter.waktuisistamina = 599;
        Gold.winchestungu = 12;
        powerPotion.darah = 2;
        powerPotion.rage = 1;
        powerPotion.shield = 1;
        powerPotion.petir = 1;
        Engine.Frame();
        Assert.Equal("09:59", Shown(timer));
        Assert.Equal("12/30 WIN", Shown(chest));
        // A label with several potion flags shows the count of the first one, health potions (2).
        Assert.Equal("2", Shown(potions));

        Darah.darah = 0.3f;
        // USEPOTION uses each flagged potion with a count above 0: full health, a full rage meter,
        // kebal and the petir effect, each taking one off its count.
        potions.USEPOTION();
        Assert.Equal(1f, Darah.darah);
        Assert.Equal(1f, durasirage.durasistatic);
        Assert.True(Player.kebal);
        Assert.True(potions.PETIR.activeSelf);
        Assert.Equal((1, 0, 0, 0), (powerPotion.darah, powerPotion.rage, powerPotion.shield, powerPotion.petir));
        Engine.Frame();
        Assert.Equal("1", Shown(potions));
    }

    [Fact]
    public void Label_rules_timer_padding_doubled_kill_bonus_and_empty_potions()
    {
        var timer = Palsu(l => l.waktustaminaSS = true);
        var kills = Palsu(l => l.totalkill = true);
        var rage = Palsu(l => l.potionRAGE = true);
        // 65 s reads as "01:05".
        DontDestroyInter.waktuisistamina = 65;
        Gold.sementotalkill = 12;
        Gold.totalkill = 20;
        statusPLAYER.goldkalidua = 2;
        Engine.Frame();
        Assert.Equal("01:05", Shown(timer));
        Assert.Equal("DEFEAT : 12\nHIGHEST : 20\nGOLD BONUS : +2376 +0 GOLD", Shown(kills));

        Darah.darah = 1;
        // With no rage potions left, USEPOTION leaves the meter and the count at 0.
        rage.USEPOTION();
        Assert.Equal(0f, durasirage.durasistatic);
        Assert.Equal(0, powerPotion.rage);
    }

    [Fact]
    public void Only_rebirth_works_at_zero_health_and_it_restarts_time_and_health()
    {
        var health = Palsu(l => l.potionDARAH = true);
        var rebirth = Palsu(l => l.potionHIDUP = true);
        powerPotion.darah = 1;
        powerPotion.hidup = 1;
        survivalMode.timer = 10;
        Engine.Frame();
        Darah.darah = 0;
        Time.timeScale = 0;
        // At 0 health the health potion does nothing, and its count stays 1.
        health.USEPOTION();
        Assert.Equal((0f, 1), (Darah.darah, powerPotion.darah));

        // Rebirth restarts time, restores full health, adds 30 s to the survival timer (10 to 40),
        // spends the potion, and grants kebal, a full rage meter and one petir spawn.
        rebirth.USEPOTION();
        Assert.Equal((1f, 1f, 40, 0), (Time.timeScale, Darah.darah, survivalMode.timer, powerPotion.hidup));
        Assert.True(Player.kebal);
        Assert.Equal(1f, durasirage.durasistatic);
        Assert.Equal(1, Count("petir"));
    }

    [Fact]
    public void Job21_scenery_is_placed_at_random_in_its_band()
    {
        // Fifty pieces, enough to check the band and show that the placement varies.
        var pieces = new RANDOMKOMPENEN[50];
        for (int i = 0; i < pieces.Length; i++) pieces[i] = With<RANDOMKOMPENEN>();
        Engine.Frame();
        foreach (var p in pieces)
        {
            var at = p.transform.position;
            // Each x is a whole number from −60 to 54, and each y is between −3.35 and −3.05.
            Assert.InRange(at.x, -60, 54);
            Assert.Equal(at.x, (int)at.x);
            Assert.InRange(at.y, -3.35f, -3.05f);
        }
        Assert.True(pieces.Select(p => p.transform.position.x).Distinct().Count() > 1);
    }

    [Fact]
    public void Job26_letter_keys_append_and_RESET_clears_and_brings_back_the_letters()
    {
        var a = With<btninput>();
        a.tulisannya = "A";
        var k = With<btninput>();
        k.tulisannya = "K";
        // Each press appends the button's own letter to target.tulisan.
        a.KLIKInput();
        k.KLIKInput();
        a.KLIKInput();
        Assert.Equal("AKA", target.tulisan);

        var reset = Wired<btnrecover>();
        reset.RESET();
        Assert.Equal("", target.tulisan);
        // RESET empties the text and reactivates 13 of the objects in btnrecover's fields.
        Assert.Equal(13, Objects<btnrecover>().Count(f => ((GameObject)f.GetValue(reset)).activeSelf));
    }
}
