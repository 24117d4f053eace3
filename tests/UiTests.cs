using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests : GameTest
{
    static Text Label(GameObject o)
    {
        o.AddComponent<Text>();
        return o.GetComponent<Text>();
    }

    /// <summary>The gold label, the combo counter and the bonus payer, as the play scene holds them.</summary>
    static Text ComboScene()
    {
        var gold = Obj();
        Label(gold);
        gold.AddComponent<Gold>();
        gold.SetActive(true);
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
        return c.textnya.GetComponent<Text>();
    }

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
        Hits(20);
        Assert.Equal("20 COMBO", label.text);
        Engine.Run(3);
        Assert.Equal(20 * 8, Gold.gold);

        Hits(100);
        Engine.Run(3);
        Assert.Equal(160 + 100 * 31, Gold.gold);

        Hits(5);
        Engine.Run(3);
        Assert.Equal(160 + 3100 + 5 * 2, Gold.gold);

        statusPLAYER.goldkalidua = 2;
        Hits(100);
        Engine.Run(3);
        Assert.Equal(3270 + 100 * 62, Gold.gold);
    }
}
