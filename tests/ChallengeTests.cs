/*
 * Tests the challenge flow: a ClickToChallenge press stores the challenge number, its levels and
 * per-level targets, and ChallengeCode then compares a score text with the target on each update.
 * It can complete the challenge, fail it, or load the next combo level. Within a test, global
 * state carries from step to step, so the order of steps matters.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class ChallengeTests : Scene
{
    /// <summary>
    /// Builds a ChallengeCode with its completed, failed and training-over panels off, so a test
    /// can tell which one an update turned on; the score text is what gets compared with the
    /// target.
    /// </summary>
    ChallengeCode Challenge(string score)
    {
        var challenge = Make<ChallengeCode>();
        challenge.completed = Go(active: false);
        challenge.failed = Go(active: false);
        challenge.trainingover = Go(active: false);
        challenge.score = Text();
        challenge.score.text = score;
        return challenge;
    }

    /// <summary>
    /// Targets pair with levels by index: a single level takes one target and a combo takes one per
    /// level.
    /// </summary>
    static void Begin(int challenge, string[] levels, params int[] targets)
    {
        var button = Make<ClickToChallenge>();
        button.challenge = challenge;
        button.levels = levels;
        button.targets = targets;
        Host.Click(button.gameObject);
    }

    [Fact]
    public void AChallengeFromTheListIsCompletedAtItsTargetAndEndsWithProgressAsSaved()
    {
        Globals.runxp = 10;
        Globals.SaveData();
        Begin(5, new[] { "RunningTraining" }, 100);
        Assert.Equal("RunningTraining", LastLevel);
        Assert.True(G.currentchallenge == 5 && !G.iscombo && G.challengetarget == 100);
        // 99 is one short of the target of 100, so the first update must leave the completed panel
        // off.
        var challenge = Challenge("99");
        Host.Update();
        Assert.False(challenge.completed.activeSelf);
        challenge.score.text = "100";
        // XP gained during the challenge; the later save is expected to write the pre-challenge
        // 10, not 60.
        Globals.runxp += 50;
        Host.Update();
        Assert.True(challenge.completed.activeSelf && G.challengescomplete[5]);
        // Completion is saved as one character per challenge, so challenge 5 is read at index 5.
        Assert.Equal('t', PlayerPrefs.GetString("challengescomplete")[5]);

        var lost = Challenge("0");
        // A visible training-over panel marks a lost run; after two updates it is expected to be
        // swapped for the failed panel, with the score text moved to a y of 1000.
        lost.trainingover.SetActive(true);
        Host.Update(2);
        Assert.True(lost.failed.activeSelf);
        Assert.False(lost.completed.activeSelf);
        Assert.False(lost.trainingover.activeSelf);
        Assert.Equal(1000f, lost.score.transform.position.y);
        Host.Click(Make<ClickToReload>().gameObject);
        Assert.Equal(Application.loadedLevelName, LastLevel);

        Make<SaveData>();
        Host.Update();
        Assert.Equal(10f, PlayerPrefs.GetFloat("runxp"));
        Host.Click(Make<ClickToChallengeMenu>().gameObject);
        Assert.Equal("RetroMenu", LastLevel);
        Assert.True(G.currentchallenge == 0 && Globals.runxp == 10);
        Globals.coins = 3;
        Make<SaveData>();
        Host.Update();
        Assert.Equal(3, PlayerPrefs.GetInt("coins"));
        Assert.Equal(10f, PlayerPrefs.GetFloat("runxp"));
    }

    [Fact]
    public void AComboGoesOnLevelByLevelAndARetryStartsItOverAtLevelOne()
    {
        Begin(12, new[] { "RunningTraining", "SwimmingTraining", "FlyingTraining" }, 10, 20, 30);
        Assert.Equal("RunningTraining", LastLevel);
        Assert.True(G.iscombo && G.combodone == 0 && G.challengetarget == 10);
        Globals.currentmusic = Globals2.currentmusic = 4;
        Globals3.currentmusic = (musictypes)7;
        // 15 beats the first target of 10, so one update loads the second level, counts one level
        // done, raises the target to 20 and resets the music fields set just above.
        Challenge("15");
        Host.Update();
        Assert.Equal("SwimmingTraining", LastLevel);
        Assert.Equal(1, G.combodone);
        Assert.Equal(20, G.challengetarget);
        Assert.Equal(0, Globals.currentmusic + Globals2.currentmusic);
        Assert.Equal(musictypes.AmateurMenu, Globals3.currentmusic);
        // A retry does not resume mid-combo: it loads the first level and puts the count and
        // target back to 0 and 10.
        Host.Click(Make<ClickToReload>().gameObject);
        Assert.Equal("RunningTraining", LastLevel);
        Assert.True(G.combodone == 0 && G.challengetarget == 10);

        foreach (var score in new[] { "10", "20" }) { Challenge(score); Host.Update(); }
        Assert.Equal("FlyingTraining", LastLevel);
        var last = Challenge("30");
        Host.Update();
        Assert.True(last.completed.activeSelf && G.challengescomplete[12]);
        // Meeting the last target of 30 completes challenge 12 without loading another level.
        Assert.Equal("FlyingTraining", LastLevel);
    }

    [Fact]
    public void AnArcadeCharacterButtonPicksTheCharacterThatTheRunnerKeeps()
    {
        var arcade = Make<ArcadeButton>();
        arcade.char1 = Make<LockCharacter>(); arcade.char2 = Make<LockCharacter>(); arcade.char3 = Make<LockCharacter>(); arcade.char4 = Make<LockCharacter>();
        arcade.char3.character = 3;
        arcade.targetScene = "ArcadeRun";
        arcade.menuToHide = Go();
        arcade.menuToShow = Go(active: false);
        Host.Click(arcade.gameObject);
        Assert.True(arcade.menuToShow.activeSelf && !arcade.menuToHide.activeSelf);
        Assert.Equal("ArcadeRun", arcade.char1.targetScene);
        Host.Click(arcade.char3.gameObject);
        Assert.Equal(3, Globals3.character);
        Assert.Equal("ArcadeRun", LastLevel);

        // Duck type 1 keeps the fly body; the strong and swim bodies are expected to be destroyed
        // on the first update, both in the runner and in the display duck.
        Globals3.ducktype = 1;
        var duck = Make<RunningDuckC>("Duck");
        duck.arcade = true;
        duck.gameObject.AddComponent<Rigidbody2D>();
        duck.strongduck = Go(); duck.fastduck = Go(); duck.flyduck = Go(); duck.swimduck = Go();
        duck.flyduck.AddComponent<Animator>();
        var show = Make<ShowCharacterDuck>();
        show.strongduck = Go(); show.fastduck = Go(); show.flyduck = Go(); show.swimduck = Go();
        Host.Update();
        Assert.True(duck.strongduck.destroyed() && !duck.flyduck.destroyed() && duck.swimduck.destroyed());
        Assert.True(show.strongduck.destroyed() && !show.flyduck.destroyed());
    }
}
