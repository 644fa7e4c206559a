/*
 * Tests flying training: Build wires DuckControl to its score, speed, coin, cloud, building and
 * three background layers, and starts the duck at x -12. One test flies a full run and checks the
 * banked coins, the XP and the layer wrap. The others check each game's XP caps, the purple coin,
 * the building push and the delayed start button.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class FlyingTests : Scene
{
    DuckControl duck;
    KeepScore score;
    TextMesh speed, coins;
    GameObject coin;
    Component[] layers;

    /// <summary>Game 1's flying training, wired as its scene is.</summary>
    DuckControl Build(bool ducklife2 = false, bool ducklife3 = false)
    {
        duck = Make<DuckControl>("Duck");
        duck.ducklife2 = ducklife2;
        duck.ducklife3 = ducklife3;
        duck.transform.position = new Vector3(-12, 0, 0);
        score = Make<KeepScore>();
        score.duckcode = duck;
        score.tm = Text();
        duck.scoretext = score;
        duck.gameoverbg = Go(active: false);
        duck.distancetext = Text();
        duck.coinstext = Text();
        duck.totalcoinstext = Text();
        duck.xptext = Text();
        var keepSpeed = Make<KeepSpeed>();
        keepSpeed.duckcode = duck;
        keepSpeed.tm = speed = Text();
        var keepCoins = Make<KeepCoins>();
        keepCoins.duckcode = duck;
        coins = keepCoins.gameObject.AddComponent<TextMesh>();
        keepCoins.gameObject.AddComponent<Renderer>();
        coin = Go();
        coin.AddComponent<MoveCoin>().duckcode = duck;
        coin.AddComponent<AudioSource>();
        coin.transform.position = new Vector3(10, 0, 0);
        Make<MoveCloud>().duckcode = duck;
        var building = Make<BuildingCode>();
        building.dc = duck;
        building.warning = Go();
        building.building = Go();
        building.transform.position = new Vector3(30, 0, 0);
        var bg = Make<MoveBG>();
        var london = Make<MoveLondonBG>();
        var easter = Make<MoveEasterBG>();
        bg.duckcode = london.duckcode = easter.duckcode = duck;
        // All three layers scroll with a coefficient of 10; the Easter layer is 12 wide, the range
        // its final x is checked against.
        bg.coefficient = london.coefficient = easter.coefficient = 10;
        easter.width = 12;
        layers = new Component[] { bg, london, easter };
        return duck;
    }

    [Fact]
    public void AFlightFollowsThePointerThenFallsAndBanksCoinsAndXp()
    {
        Build();
        Host.Update();
        // The speed readout shows 10mph on the first update, before any input.
        Assert.Equal("10mph", speed.text);
        Host.Press(800, 900);
        // Holding the pointer high on the screen lifts the duck to about y 5 within 60 updates.
        Host.Update(60);
        Assert.InRange(duck.transform.position.y, 4.9f, 5.1f);
        Host.Trigger(coin, duck.gameObject);
        Assert.True(coin.GetComponent<AudioSource>().isPlaying);
        // The loop is capped at 3000 updates, so a duck that never dies fails the assert below
        // instead of hanging the test.
        for (int i = 0; i < 3000 && !duck.dead; i++) Host.Update();
        Assert.True(duck.dead);
        Assert.True(duck.gameoverbg.activeSelf);
        Assert.False(score.gameObject.activeSelf);
        // Flying XP is the score divided by 50 and rounded; the one coin triggered banks as 1
        // total coin, and the coin counter is hidden.
        double xp = Mathf.Round((float)(score.score / 50));
        Assert.True(xp > 10);
        Assert.Equal(xp, Globals.flyxp);
        Assert.Equal(1, Globals.coins);
        Assert.Equal("1", duck.totalcoinstext.text);
        Assert.Equal("" + xp, duck.xptext.text);
        Assert.Equal("1", coins.text);
        Assert.False(coins.GetComponent<Renderer>().enabled);
        Assert.InRange(layers[0].transform.position.x, -26.675f, -9.6f);
        Assert.InRange(layers[1].transform.position.x, -8.55f, 0);
        Assert.InRange(layers[2].transform.position.x, -12f, 0);
    }

    /// <summary>
    /// A score of 2000 earns 40 XP: game one caps 1490 + 40 at 1500, game two keeps 1530, game
    /// three in league 1 caps 490 + 40 at 500, and a total already at 510 gets nothing added.
    /// </summary>
    [Theory]
    [InlineData(0, 1490, 1500)] // game 1: never above 1500
    [InlineData(2, 1490, 1530)] // game 2: no cap
    [InlineData(3, 490, 500)]   // game 3: capped at the league's 500 a league
    [InlineData(3, 510, 510)]   // game 3: over the league's cap, nothing is added
    public void KillBanksFlyingXpWithEachGamesCaps(int game, float before, float after)
    {
        Build(game == 2, game == 3);
        // All three totals start equal, so the assert can read whichever one the flags select.
        Globals.flyxp = Globals2.flyxp = Globals3.flyxp = before;
        Globals3.currentleague = 1;
        Host.Update();
        score.score = 2000;
        duck.kill();
        double banked = game == 2 ? Globals2.flyxp : game == 3 ? Globals3.flyxp : Globals.flyxp;
        Assert.Equal(after, banked);
    }

    [Fact]
    public void APurpleCoinSpeedsTheDuckUpAndABuildingPushesItBack()
    {
        Build();
        var purple = Make<MovePurpleCoin>();
        purple.duckcode = duck;
        purple.gameObject.AddComponent<AudioSource>();
        Host.Update();
        Host.Trigger(purple.gameObject, duck.gameObject);
        // The purple coin sets the speed to 49.9 and counts as one coin.
        Assert.Equal(49.9, duck.xspeed, 3);
        Assert.Equal(1, duck.coins);
        var part = Make<BuildingPartCode>();
        part.dc = duck;
        float x = duck.transform.position.x;
        Host.Collide(part.gameObject, duck.gameObject);
        // A building part pushes the duck back by a hundredth of its speed, here 49.9 / 100 =
        // 0.499.
        Assert.Equal(x - duck.xspeed / 100, duck.transform.position.x, 3);
    }

    [Fact]
    public void StartFlyingTrainingOpensTheSceneAfterItsDelay()
    {
        var start = Make<StartFlyingTraining>();
        start.anim = Make<Animator>();
        start.ft = Go();
        start.delay = 3;
        // Five updates without a press load nothing; after a press, the delay of 3 runs out within
        // three updates and the go trigger fires.
        Host.Update(5);
        Assert.Empty(Host.levelsLoaded);
        Host.Press(0, 0);
        Host.Update(3);
        Assert.Equal("FlyingTraining", LastLevel);
        Assert.Contains("go", start.anim.triggers);
    }
}
