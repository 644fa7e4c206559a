/*
 * Tests the save and load components by driving them through the host, then checking the
 * PlayerPrefs they write and the statics they restore. Each test starts from a fresh scene.
 * Calling Launch partway through resets every static but keeps the prefs written so far, which
 * stands in for restarting the game. The first test also expects saving to be skipped while a
 * challenge is running.
 */
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

public class SaveTests : Scene
{
    [Fact]
    public void ASceneStartSavesGameOneNeverInAChallengeAndTheNextLaunchLoadsItBack()
    {
        // With nothing stored yet, loading leaves the launch defaults checked next: seed 5, colour
        // 1 and music on.
        Make<LoadData>();
        Host.Update();
        Assert.True(Globals.seed == 5 && Globals.colour == 1 && Globals.music);
        Globals.coins = 258; Globals.seed = 7; Globals.blueseed = 2; Globals.colour = 3; Globals.hat = 2;
        Globals.energyxp = 812.5; Globals.runxp = 12.5; Globals.flyxp = 30; Globals.swimxp = 4;
        Globals.music = false;
        Globals.completed[2] = true;
        // Challenge flags belong to G and are written by G.SaveData under their own key, apart
        // from game one's fields.
        G.challengescomplete[6] = G.challengescomplete[11] = true;
        G.SaveData();
        Make<SaveData>();
        Host.Update();
        // Each race is stored as one character, t or f, across 15 slots, so setting only index 2
        // gives "fftf" followed by f's.
        Assert.Equal("fftffffffffffff", PlayerPrefs.GetString("completed"));
        // While currentchallenge is 3, the test expects neither the SaveData component nor a
        // direct Globals.SaveData call to replace the stored 258 coins with 80.
        Globals.coins = 80;
        G.currentchallenge = 3;
        Make<SaveData>();
        Host.Update();
        Globals.SaveData();
        Assert.Equal(258, PlayerPrefs.GetInt("coins"));

        // After this relaunch, only stored values can bring back the 258 coins; the unsaved 80
        // coins and challenge 3 are gone.
        Launch();
        Make<LoadData>();
        Host.Update();
        Assert.Equal(new object[] { 258, 7, 2, 3, 2, false }, new object[] { Globals.coins, Globals.seed, Globals.blueseed, Globals.colour, Globals.hat, Globals.music });
        Assert.Equal(new[] { 812.5, 12.5, 30, 4 }, new[] { Globals.energyxp, Globals.runxp, Globals.flyxp, Globals.swimxp });
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 15).Where(i => Globals.completed[i]));
        Assert.Equal(new[] { 6, 11 }, Enumerable.Range(0, 20).Where(i => G.challengescomplete[i]));
        Host.Click(Make<ClickToStart>().gameObject);
        Assert.Equal("Menu", LastLevel);
    }

    [Fact]
    public void DeleteWipesOneGamesProgressOnlyWhileTheSettingsSwitchIsReadyAndTheWipeLasts()
    {
        // Game one's coins are saved first, so the game 1 delete further down is shown to clear
        // the stored prefs as well as the static.
        Globals.coins = 50;
        Globals.SaveData();
        Globals2.coins = Globals3.coins = 9;
        Globals2.flyxp = 40; Globals2.colour = 4; Globals2.complete = 3;
        var settings = Make<SettingsSwitch>();
        settings.menu = Go();
        settings.settings = Go(active: false);
        var delete = Make<DeleteData>();
        delete.game = 2;
        delete.s = settings;
        delete.buttontext = Make<DynamicText>();
        var label = delete.buttontext.gameObject.AddComponent<TextMesh>();
        // The settings switch is not ready yet, so this click leaves the label empty and game
        // two's 9 coins untouched.
        Host.Click(delete.gameObject);
        Assert.Equal("", label.text);
        Assert.Equal(9, Globals2.coins);

        Host.Click(settings.gameObject);
        Assert.True(settings.ready && settings.settings.activeSelf && !settings.menu.activeSelf);
        Host.Click(delete.gameObject);
        Assert.Equal("DELETED", label.text);
        // The wipe puts back game two's defaults (coins 0, fly xp 0.0, colour 1, complete 0),
        // while game three keeps its 9 coins until its own number is chosen.
        Assert.Equal(new object[] { 0, 0.0, 1, 0 }, new object[] { Globals2.coins, Globals2.flyxp, Globals2.colour, Globals2.complete });
        Assert.Equal(9, Globals3.coins);
        delete.game = 3;
        Host.Click(delete.gameObject);
        Assert.Equal(0, Globals3.coins);
        Assert.Equal(50, Globals.coins);
        delete.game = 1;
        Host.Click(delete.gameObject);
        Make<SaveData>();
        Host.Update();
        // A default of -1 tells a stored 0 apart from a missing key; seed also returns to its
        // default of 5.
        Assert.Equal(0, PlayerPrefs.GetInt("coins", -1));
        Assert.Equal(0, Globals.coins);
        Assert.Equal(5, Globals.seed);

        Host.Click(settings.gameObject);
        // A second click on the switch turns it back: not ready, menu shown and settings hidden.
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
        // Slots 3 and 19 become t at string positions 3 and 19 of the 20 characters.
        Assert.Equal("ffftffffffffffffffft", PlayerPrefs.GetString("challengescomplete"));
        // The array is replaced before loading, so the two true values can only come from the
        // stored string.
        G.challengescomplete = new bool[20];
        G.LoadData();
        Assert.True(G.challengescomplete[3] && G.challengescomplete[19]);
        Assert.Equal(2, System.Array.FindAll(G.challengescomplete, done => done).Length);
    }
}
