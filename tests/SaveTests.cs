/*
 * Checks the PlayerPrefs persistence of gold, kill counts, stamina and the ad timer. Values are
 * seeded in PlayerPrefs or set on statics, frames are advanced, and the stored keys are read back,
 * with Restart or Engine.Reset in between to show what survives. A default of −1 in GetInt tells a
 * missing key apart from a stored 0.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void Job1_DeleteAllPrefs_erases_what_Gold_saved()
    {
        GoldLabel();
        Engine.Frame();
        // Gold writes its value to PlayerPrefs on a frame, not at the moment it is set.
        Gold.gold = 1234;
        Engine.Frame();
        Assert.Equal(1234, PlayerPrefs.GetInt("gold", 0));

        Engine.Reset();
        // One frame of DeleteAllPrefs removes the saved gold key. It is still missing after
        // another Reset, so the erase is not undone.
        With<DeleteAllPrefs>();
        Engine.Frame();
        Assert.Equal(-1, PlayerPrefs.GetInt("gold", -1));
        Engine.Reset();
        Assert.Equal(-1, PlayerPrefs.GetInt("gold", -1));
    }

    [Fact]
    public void Job13_Gold_loads_the_store_saves_it_each_frame_and_labels_gold_or_black_gold()
    {
        PlayerPrefs.SetInt("gold", 500);
        PlayerPrefs.SetInt("Blackgold", 7);
        PlayerPrefs.SetInt("winchestgold", 3);
        // Gold loads gold, Blackgold and winchestgold from storage on its first frame. The black
        // flag makes the second label show Blackgold instead of gold.
        var gold = GoldLabel();
        var black = GoldLabel(black: true);
        Engine.Frame();
        Assert.Equal(("500", "7", 3), (gold.text, black.text, Gold.winchestgold));
        // Changes made on a frame are saved by the next one and can be read after Restart.
        Gold.gold = 650;
        Gold.winchestungu = 2;
        Engine.Frame();
        Restart();
        Assert.Equal((650, 2), (PlayerPrefs.GetInt("gold", 0), PlayerPrefs.GetInt("winchestungu", 0)));
    }

    [Fact]
    public void The_best_kill_count_follows_the_run_once_the_run_reaches_it()
    {
        PlayerPrefs.SetInt("totalkill", 10);
        GoldLabel();
        Engine.Frame();
        // The best kill count of 10 ignores a run of 9 and follows the run once it reaches 12.
        Gold.sementotalkill = 9;
        Engine.Frame();
        Assert.Equal(10, Gold.totalkill);
        Gold.sementotalkill = 12;
        Engine.Frame();
        Assert.Equal(12, Gold.totalkill);
    }

    [Fact]
    public void Job24_one_timer_object_lives_across_loads_and_counts_the_ad_cooldown()
    {
        // Of two timer objects, the second leaves the scene within a frame.
        var first = With<DontDestroyInter>();
        var second = With<DontDestroyInter>();
        var other = new GameObject();
        Engine.Frame();
        Assert.False(InScene(second.gameObject));
        // Across a scene load the first timer object stays while an ordinary object is removed.
        Application.LoadLevel("gameplay");
        Engine.Frame();
        Assert.True(InScene(first.gameObject));
        Assert.False(InScene(other));
        // After 2.6 s the ad-cooldown count is 2 or 3, so it counts whole seconds, and the
        // instance's berapa shows the same value.
        Engine.Run(2.6f);
        Assert.InRange(DontDestroyInter.waktubuatmuncul, 2, 3);
        Assert.Equal(DontDestroyInter.waktubuatmuncul, first.berapa);
    }

    [Fact]
    public void Stamina_refills_one_at_0_and_the_ad_cooldown_caps_at_60_then_jumps_to_100()
    {
        PlayerPrefs.SetInt("nilai", 0);
        PlayerPrefs.SetInt("waktuisistamina", 3);
        With<DontDestroyInter>();
        // The stamina timer counts down one per second: 3 becomes 2 after 1.1 s.
        Engine.Run(1.1f);
        Assert.Equal((0, 2), (DontDestroyInter.nilai, DontDestroyInter.waktuisistamina));
        // At 0 it adds one stamina, restarts at 599 and saves nilai.
        Engine.Run(2.5f);
        Assert.Equal((1, 599), (DontDestroyInter.nilai, DontDestroyInter.waktuisistamina));
        Assert.Equal(1, PlayerPrefs.GetInt("nilai", 0));

        // One second after 59, the cooldown reads 100 rather than 60 and stays there.
        DontDestroyInter.waktubuatmuncul = 59;
        Engine.Run(1);
        Assert.Equal(100, DontDestroyInter.waktubuatmuncul);
        Engine.Run(5);
        Assert.Equal(100, DontDestroyInter.waktubuatmuncul);
    }
}
