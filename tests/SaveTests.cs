using UnityEngine;
using UnityHost;
using Xunit;

public class SaveTests : Scene
{
    [Fact]
    public void ASceneStartSavesGameOneButNeverInAChallenge()
    {
        Globals.coins = 50;
        Globals.runxp = 12.5;
        Globals.completed[2] = true;
        Make<SaveData>();
        Host.Update();
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        Assert.Equal(12.5f, PlayerPrefs.GetFloat("runxp"));
        Assert.Equal("fftffffffffffff", PlayerPrefs.GetString("completed"));
        Globals.coins = 80;
        G.currentchallenge = 3;
        Make<SaveData>();
        Host.Update();
        Globals.SaveData();
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void DeleteWipesOneGamesSaveOnlyWhileTheSettingsSwitchIsReady()
    {
        Globals.coins = 50;
        Globals.SaveData();
        PlayerPrefs.SetInt("coins3", 9);
        var settings = Make<SettingsSwitch>();
        settings.menu = Go();
        settings.settings = Go(active: false);
        var delete = Make<DeleteData>();
        delete.game = 2;
        delete.s = settings;
        delete.buttontext = Make<DynamicText>();
        var label = delete.buttontext.gameObject.AddComponent<TextMesh>();
        Host.Click(delete.gameObject);
        Assert.Equal("", label.text);
        Assert.Equal(-1, PlayerPrefs.GetInt("coins2", -1));

        Host.Click(settings.gameObject);
        Assert.True(settings.ready && settings.settings.activeSelf && !settings.menu.activeSelf);
        Host.Click(delete.gameObject);
        Assert.Equal("DELETED", label.text);
        Assert.Equal(0, PlayerPrefs.GetInt("coins2", -1));
        Assert.Equal(1, PlayerPrefs.GetInt("colour2"));
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        Assert.Equal(9, PlayerPrefs.GetInt("coins3"));
        delete.game = 3;
        Host.Click(delete.gameObject);
        Assert.Equal(0, PlayerPrefs.GetInt("coins3"));
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        delete.game = 1;
        Host.Click(delete.gameObject);
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Assert.Equal(5, PlayerPrefs.GetInt("seed"));

        Host.Click(settings.gameObject);
        Assert.True(!settings.ready && settings.menu.activeSelf && !settings.settings.activeSelf);
    }

    [Fact]
    public void ChallengeProgressRoundTripsAndAnUnsavedKeyLoadsAllTwentySlotsFalse()
    {
        G.LoadData();
        Assert.Equal(new bool[20], G.challengescomplete);
        G.challengescomplete[3] = true;
        G.challengescomplete[19] = true;
        G.SaveData();
        Assert.Equal("ffftffffffffffffffft", PlayerPrefs.GetString("challengescomplete"));
        G.challengescomplete = new bool[20];
        G.LoadData();
        Assert.True(G.challengescomplete[3] && G.challengescomplete[19]);
        Assert.Equal(2, System.Array.FindAll(G.challengescomplete, done => done).Length);
    }
}
