using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : GameTest
{
    static UnityIklan Chests()
    {
        var o = Obj();
        var c = o.AddComponent<UnityIklan>();
        foreach (var f in typeof(UnityIklan).GetFields())
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj());
        o.SetActive(true);
        return c;
    }

    [Fact]
    public void Cleared_level_and_chest_unlock_survive_a_restart()
    {
        With<statusPLAYER>();
        var panel = Obj();
        panel.AddComponent<SaveLevel>();
        var chest = Chests();
        Engine.Frame();
        Assert.Equal(1, statusPLAYER.LEVEL);

        statusPLAYER.PilihLevel = 1;
        panel.SetActive(true);
        UnityIklan.randoms = 11;
        chest.UNGUCHEST();
        Engine.Frame();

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

        durasirage.durasistatic = 0.9f;
        hero.Rageing();
        Assert.False(Player.rage);
        durasirage.durasistatic = 1;
        hero.Rageing();
        Engine.Run(1);
        Assert.True(blade.activeSelf);
        Assert.Equal(1.7f, hero.GetComponent<Animator>().speed);
        Assert.Equal(2.5f, slash.transform.localScale.x);
        Assert.Equal(0.9f, meter.fillAmount, 2);

        Engine.Run(9.1f);
        Assert.False(Player.rage);
        Assert.False(blade.activeSelf);
        Assert.Equal(1f, hero.GetComponent<Animator>().speed);
        Assert.Equal(1f, slash.transform.localScale.x);
        Assert.Equal(0f, meter.fillAmount);
    }
}
