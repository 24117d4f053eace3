/*
 * Checks level progress, rewards, scene choice, rage, chests and the rewarded-ad timer. It drives
 * the menu and result components, then reads the statics and PlayerPrefs-backed values they write.
 * Restart is used between phases to show which values come back from storage. UnityIklan.randoms
 * is set by hand before each chest call so that the prize is fixed. Application.loadedLevelName is
 * null until a component loads a scene by name, which lets tests show both when a load happens and
 * that none happened.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : GameTest
{
    /// <summary>
    /// Builds a UnityIklan through Wired, with an optional callback to set its chest and button
    /// flags first.
    /// </summary>
    static UnityIklan Chests(Action<UnityIklan> flags = null) => Wired(flags);

    [Fact]
    public void Cleared_level_and_chest_unlock_survive_a_restart()
    {
        With<statusPLAYER>();
        var panel = Obj();
        panel.AddComponent<SaveLevel>();
        var chest = Chests();
        Engine.Frame();
        // A fresh store starts at LEVEL 1.
        Assert.Equal(1, statusPLAYER.LEVEL);

        // Playing level 1, the furthest level, and then showing the result panel clears it. Roll
        // 11 on UNGUCHEST unlocks chara2.
        statusPLAYER.PilihLevel = 1;
        panel.SetActive(true);
        UnityIklan.randoms = 11;
        chest.UNGUCHEST();
        Engine.Frame();

        // After Restart, a new statusPLAYER has to load LEVEL 2 and chara2 = 2 back from storage.
        Restart();
        With<statusPLAYER>();
        Engine.Frame();
        Assert.Equal(2, statusPLAYER.LEVEL);
        Assert.Equal(2, statusPLAYER.chara2);
    }

    [Fact]
    public void Potion_counts_survive_a_restart()
    {
        With<powerPotion>();
        var chest = Chests();
        Engine.Frame();
        // Roll 22 on SILVERCHEST gives one of each of the five potions. The test then checks that
        // the counts reload after a restart and that a potionHIDUP label shows the hidup count.
        UnityIklan.randoms = 22;
        chest.SILVERCHEST();
        Engine.Frame();

        Restart();
        With<powerPotion>();
        var label = Obj();
        label.AddComponent<Text>();
        label.AddComponent<GoldPalsu>().potionHIDUP = true;
        label.SetActive(true);
        Engine.Frame();
        Assert.Equal((1, 1, 1, 1, 1), (powerPotion.darah, powerPotion.rage, powerPotion.shield, powerPotion.petir, powerPotion.hidup));
        Assert.Equal("1", label.GetComponent<Text>().text);
    }

    [Fact]
    public void Job7_rage_with_a_full_meter_runs_for_10_seconds()
    {
        var hero = Hero();
        var blade = Obj();
        var rage = With<PlayerRage>();
        rage.player = true;
        rage.pedangArage = blade;
        var slash = With<SlashRage>();
        var meter = With<Image>();
        meter.gameObject.AddComponent<durasirage>();
        Engine.Frame();

        // A rage meter at 0.9 is not full, so Rageing must leave Player.rage off.
        durasirage.durasistatic = 0.9f;
        hero.Rageing();
        Assert.False(Player.rage);
        durasirage.durasistatic = 1;
        hero.Rageing();
        // One second into rage the blade is on, the animation speed is 1.7, the slash is scaled
        // 2.5× and the meter has drained from 1 to 0.9. At 0.1 per second that makes a 10-second
        // run.
        Engine.Run(1);
        Assert.True(blade.activeSelf);
        Assert.Equal(1.7f, hero.GetComponent<Animator>().speed);
        Assert.Equal(2.5f, slash.transform.localScale.x);
        Assert.Equal(0.9f, meter.fillAmount, 2);

        // At 10.1 s everything is back to normal and the meter is empty.
        Engine.Run(9.1f);
        Assert.False(Player.rage);
        Assert.False(blade.activeSelf);
        Assert.Equal(1f, hero.GetComponent<Animator>().speed);
        Assert.Equal(1f, slash.transform.localScale.x);
        Assert.Equal(0f, meter.fillAmount);
    }

    /// <summary>
    /// Builds a LevelManager for a level number and the scene it loads.
    /// </summary>
    static LevelManager Picker(int level, string scene)
    {
        var m = Wired<LevelManager>(l => l.levelberapa = level);
        m.namascene = scene;
        return m;
    }

    [Fact]
    public void Job15_an_open_level_fades_hides_the_banner_and_loads_its_scene_after_09_s()
    {
        statusPLAYER.LEVEL = 3;
        var open = Picker(3, "gameplay_1");
        var next = Picker(4, "gameplay_1");
        Engine.Frame();
        // A level's lock shows only when it is above statusPLAYER.LEVEL. Raising LEVEL to 4
        // unlocks the next picker on the following frame.
        Assert.False(open.locks.activeSelf);
        Assert.True(next.locks.activeSelf);
        statusPLAYER.LEVEL = 4;
        Engine.Frame();
        Assert.False(next.locks.activeSelf);

        // Selecting an open level stores it as PilihLevel, starts the fade and hides the banner
        // once.
        open.SELECTLEVEL();
        Assert.Equal(3, statusPLAYER.PilihLevel);
        Assert.True(open.fadeoutBLACK.activeSelf);
        Assert.Equal(1, AdmobMIRETRA.bannerHidden);
        // The scene load falls between 0.85 s and 0.95 s after the click.
        Engine.Run(0.85f);
        Assert.Null(Application.loadedLevelName);
        Engine.Run(0.1f);
        Assert.Equal("gameplay_1", Application.loadedLevelName);
    }

    [Fact]
    public void A_locked_level_shows_its_panel_and_loads_nothing_while_survival_always_opens()
    {
        statusPLAYER.LEVEL = 3;
        statusPLAYER.PilihLevel = 2;
        var locked = Picker(4, "survival");
        Engine.Frame();
        // Level 4 is above LEVEL 3, so the click shows Blumkebuka and does nothing else: no fade,
        // PilihLevel stays 2, the banner stays up and no scene loads.
        locked.SELECTLEVEL();
        Engine.Run(1);
        Assert.True(locked.Blumkebuka.activeSelf);
        Assert.False(locked.fadeoutBLACK.activeSelf);
        Assert.Equal((2, 0), (statusPLAYER.PilihLevel, AdmobMIRETRA.bannerHidden));
        Assert.Null(Application.loadedLevelName);

        // Survival ignores the lock, sets PilihLevel to 0 and loads its scene within a second.
        locked.SURVIVALLEVEL();
        Engine.Run(1);
        Assert.Equal(0, statusPLAYER.PilihLevel);
        Assert.Equal("survival", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds an inactive SaveLevel panel. Activating it is what processes a cleared level.
    /// </summary>
    static GameObject ResultPanel()
    {
        var o = Obj();
        o.AddComponent<SaveLevel>();
        return o;
    }

    [Fact]
    public void Job16_clearing_the_furthest_level_pays_and_NEXTLEVEL_reloads_after_the_interstitial()
    {
        // Clearing level 3 while it is the furthest pauses time, moves LEVEL to 4 and pays 2000
        // gold and 2 black gold. The collect values record the same amounts for display.
        statusPLAYER.LEVEL = statusPLAYER.PilihLevel = 3;
        var stage = new GameObject();
        var panel = ResultPanel();
        panel.SetActive(true);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(4, statusPLAYER.LEVEL);
        Assert.Equal((2000, 2, 2000, 2), (Gold.gold, Gold.Blackgold, GoldPalsu.collectGOLD, GoldPalsu.collectBLACK));

        // NEXTLEVEL resumes time, moves to level 4 and shows one interstitial.
        panel.GetComponent<SaveLevel>().NEXTLEVEL();
        Assert.Equal((1f, 4, 1), (Time.timeScale, statusPLAYER.PilihLevel, AdmobMIRETRA_Interstitial.shown));
        // The current stage object is still there at 0.2 s and gone by 0.3 s, but no scene has
        // been loaded by name.
        Engine.Run(0.2f);
        Assert.True(InScene(stage));
        Engine.Run(0.1f);
        Assert.False(InScene(stage));
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void Reward_tiers_add_up_a_replay_pays_nothing_and_level_21_starts_gameplay_2()
    {
        // With goldkalidua at 2, clearing level 24 leaves 26000 gold and 8 black gold, and the
        // collect values show 16000 and 4.
        statusPLAYER.goldkalidua = 2;
        statusPLAYER.LEVEL = statusPLAYER.PilihLevel = 24;
        var panel = ResultPanel();
        panel.SetActive(true);
        Assert.Equal((25, 26000, 8, 16000, 4), (statusPLAYER.LEVEL, Gold.gold, Gold.Blackgold, GoldPalsu.collectGOLD, GoldPalsu.collectBLACK));

        // Showing the panel again for level 20 is a replay below the furthest level. The totals
        // stay as they were and the collect values go to 0.
        panel.SetActive(false);
        statusPLAYER.goldkalidua = 0;
        statusPLAYER.PilihLevel = 20;
        panel.SetActive(true);
        Assert.Equal((25, 26000, 8, 0, 0), (statusPLAYER.LEVEL, Gold.gold, Gold.Blackgold, GoldPalsu.collectGOLD, GoldPalsu.collectBLACK));
        // The next level after 20 is 21, and NEXTLEVEL loads gameplay_2 for it. This is asserted
        // without advancing time.
        panel.GetComponent<SaveLevel>().NEXTLEVEL();
        Assert.Equal("gameplay_2", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds the hero picker with its survival scene name set.
    /// </summary>
    static SelectChara Menu()
    {
        var menu = Wired<SelectChara>();
        menu.surv = "survival";
        return menu;
    }

    [Fact]
    public void Job17_an_unlocked_hero_starts_survival_at_level_0_for_one_stamina_and_is_kept()
    {
        statusPLAYER.chara5 = 5;
        statusPLAYER.PilihLevel = 7;
        DontDestroyInter.nilai = 3;
        var menu = Menu();
        Engine.Frame();
        // Picking unlocked hero 5 stores its number, sets PilihLevel to 0 for survival and spends
        // one stamina (3 to 2). It fades without the ad panel, loads survival within a second and
        // saves characterno.
        menu.LIMA();
        Assert.Equal((5, 0, 2), (SelectChara.characterno, statusPLAYER.PilihLevel, DontDestroyInter.nilai));
        Assert.True(menu.fadeoutBLACK.activeSelf);
        Assert.False(menu.panelAD.activeSelf);
        Engine.Run(1);
        Assert.Equal("survival", Application.loadedLevelName);
        Assert.Equal(5, PlayerPrefs.GetInt("characterno", 0));
    }

    [Fact]
    public void A_locked_hero_opens_its_purchase_panel_adventure_opens_the_ad_panel_and_play_keeps_the_chosen_hero()
    {
        SelectChara.iniadventure = true;
        var menu = Menu();
        Engine.Frame();
        // A hero that is not unlocked opens its purchase panel and leaves the chosen hero at the
        // default, 1.
        menu.ENAMBELAS();
        Assert.True(menu.panelbeli16.activeSelf);
        Assert.Equal(1, SelectChara.characterno);
        // In adventure, SATU opens the ad panel, and no scene loads in the next second.
        menu.SATU();
        Assert.True(menu.panelAD.activeSelf);
        Engine.Run(1);
        Assert.Null(Application.loadedLevelName);

        SelectChara.characterno = 3;
        // Four in-game hero objects numbered 1 to 4. Only the one that matches characterno (3)
        // stays in the scene.
        var heroes = Enumerable.Range(1, 4).Select(i => Wired<SelectChara>(c => { c.digameplay = true; c.digameplaycharano = i; }).gameObject).ToList();
        Engine.Frame();
        Assert.Equal(new[] { false, false, true, false }, heroes.Select(InScene));
    }

    /// <summary>
    /// Reads each field that Objects lists for PenentuMode as a GameObject, and keeps those still
    /// in the scene.
    /// </summary>
    static GameObject[] Kept(PenentuMode m) =>
        Objects<PenentuMode>().Select(f => (GameObject)f.GetValue(m)).Where(InScene).ToArray();

    [Fact]
    public void Job18_the_enabled_mode_writes_its_settings_and_only_its_object_stays()
    {
        var mode = Obj();
        // Enabling TentukanMode writes its mode number and kill targets into the statics and sets
        // the survival timer to 180.
        var setup = mode.AddComponent<TentukanMode>();
        setup.modenobrp = 3;
        setup.bunuhberapa = 50;
        setup.bunuhberapabos = 2;
        mode.SetActive(true);
        Assert.Equal((3, 50, 2, 180), (PenentuMode.PENENTUMODE, survivalMode.bunuhberapa, survivalMode.bunuhberapabos, survivalMode.timer));

        // With mode 3 stored, survival is the only one of PenentuMode's objects left, and it is
        // active.
        var modes = Wired<PenentuMode>();
        Engine.Frame();
        Assert.Equal(new[] { modes.survival }, Kept(modes));
        Assert.True(modes.survival.activeSelf);
    }

    [Fact]
    public void Mode_7_or_more_keeps_modesurvival_alone()
    {
        // Mode 9 is taken as 7 or above, which leaves modesurvival alone.
        PenentuMode.PENENTUMODE = 9;
        var modes = Wired<PenentuMode>();
        Engine.Frame();
        Assert.Equal(new[] { modes.modesurvival }, Kept(modes));
    }

    [Fact]
    public void Job22_chests_pay_the_rolled_prize_bought_ones_charge_their_price_won_ones_reset_their_count()
    {
        var chest = Chests();
        Engine.Frame();
        Gold.gold = 65000;
        UnityIklan.randoms = 1;
        // Buying the gold chest at roll 1 with 65000 gold leaves 20000, a net −45000. It shows
        // gold3, sukses and the prize panel.
        chest.BELICHESTGOLD();
        Assert.Equal(20000, Gold.gold);
        Assert.True(chest.gold3.activeSelf && chest.sukses.activeSelf && chest.panelhadiah.activeSelf);

        Gold.gold = 170000;
        // 170000 gold buys the purple chest exactly, leaving 0, and roll 20 unlocks chara3.
        UnityIklan.randoms = 20;
        chest.UNGUCHESTBELI();
        Assert.Equal((0, 3), (Gold.gold, statusPLAYER.chara3));

        // A won bronze chest uses up its win count (6 to 0), and roll 14 gives one petir potion.
        Gold.winchestbronze = 6;
        UnityIklan.randoms = 14;
        chest.BRONZECHEST();
        Assert.Equal((0, 1), (Gold.winchestbronze, powerPotion.petir));

        // Each purchase replaces a roll of 40 with a new roll from 1 to 39.
        foreach (var buy in new System.Action[] { chest.BELICHESTGOLD, chest.UNGUCHESTBELI })
        {
            Gold.gold = 170000;
            UnityIklan.randoms = 40;
            buy();
            Assert.InRange(UnityIklan.randoms, 1, 39);
        }
    }

    [Fact]
    public void Too_little_gold_charges_nothing_a_won_chest_pays_5000_at_roll_29_and_a_roll_above_40_wraps_to_1()
    {
        var chest = Chests();
        Engine.Frame();
        // One gold short of 170000 shows kurangduit, opens no prize panel and charges nothing.
        Gold.gold = 169999;
        UnityIklan.randoms = 5;
        chest.UNGUCHESTBELI();
        Assert.True(chest.kurangduit.activeSelf);
        Assert.False(chest.panelhadiah.activeSelf);
        Assert.Equal(169999, Gold.gold);

        // At roll 29 the silver and bronze wins each pay 5000: 169999 + 10000 = 179999, with gold1
        // shown.
        UnityIklan.randoms = 29;
        chest.SILVERCHEST();
        chest.BRONZECHEST();
        Assert.Equal(179999, Gold.gold);
        Assert.True(chest.gold1.activeSelf);

        // A roll above 40 wraps to 1 on the next frame.
        UnityIklan.randoms = 41;
        Engine.Frame();
        Assert.Equal(1, UnityIklan.randoms);
    }

    [Fact]
    public void Claim_buttons_appear_at_their_counts_and_a_kill_milestone_from_totC_is_checked_once()
    {
        // One chest per claim-button flag, in the order the assertions below read them.
        var buttons = new[]
        {
            Chests(c => c.silverchest = true), Chests(c => c.goldchest = true), Chests(c => c.unguchest = true),
            Chests(c => c.bronzechest = true), Chests(c => c.goldkill = true), Chests(c => c.totA = true), Chests(c => c.totC = true),
        };
        Engine.Frame();
        // A silver count of 3 does not show the silver button.
        Gold.winchestsilver = 3;
        Engine.Frame();
        Assert.False(buttons[0].aktiftombol.activeSelf);
        (Gold.winchestsilver, Gold.winchestgold, Gold.winchestungu, Gold.winchestbronze, Gold.winchestgoldkill) = (7, 12, 31, 9, 200);
        Gold.sementotalkill = 450;
        Engine.Frame();
        Assert.Equal(new[] { true, true, true, true, true, true, false }, buttons.Select(b => b.aktiftombol.activeSelf));
        Assert.Equal((4, 10, 30, 6, 150), (Gold.winchestsilver, Gold.winchestgold, Gold.winchestungu, Gold.winchestbronze, Gold.winchestgoldkill));
    }

    [Fact]
    public void Job23_a_finished_ad_pays_its_prize_and_the_video_button_returns_after_the_cooldown()
    {
        With<DontDestroyInter>();
        var video = Chests(c => c.videoreward = true);
        // The video button starts visible so that the test can see it hide after the ad.
        video.aktiftombol.SetActive(true);
        Engine.Frame();
        UnityIklan.randoms = 14;
        // A finished ad at roll 14 gives one of each potion and shows allinone.
        video.ShowAd();
        Assert.Equal((1, 1, 1, 1, 1), (powerPotion.darah, powerPotion.rage, powerPotion.shield, powerPotion.petir, powerPotion.hidup));
        Assert.True(video.allinone.activeSelf);
        Engine.Frame();
        Assert.False(video.aktiftombol.activeSelf);
        // The button stays hidden after 45 s and is back by 60 s, with saveannya at 0.
        Engine.Run(45, 0.1f);
        Assert.False(video.aktiftombol.activeSelf);
        Engine.Run(15, 0.1f);
        Assert.True(video.aktiftombol.activeSelf);
        Assert.Equal(0, DontDestroyInter.saveannya);
    }
}
