using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void Job1_DeleteAllPrefs_erases_what_Gold_saved()
    {
        var label = Obj();
        label.AddComponent<Text>();
        label.AddComponent<Gold>();
        label.SetActive(true);
        Engine.Frame();
        Gold.gold = 1234;
        Engine.Frame();
        Assert.Equal(1234, PlayerPrefs.GetInt("gold", 0));

        Engine.Reset();
        With<DeleteAllPrefs>();
        Engine.Frame();
        Assert.Equal(-1, PlayerPrefs.GetInt("gold", -1));
        Engine.Reset();
        Assert.Equal(-1, PlayerPrefs.GetInt("gold", -1));
    }
}
