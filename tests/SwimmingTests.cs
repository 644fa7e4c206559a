/*
 * Tests the swimming minigame of all three games. The duck starts after a press, rises while up is
 * held, and is pushed off the left by obstacles. When it dies, game over is shown and xp is banked
 * as score over 40, rounded, with a cap that depends on the game. Swimmer wires the fields that
 * each test duck needs and starts it at (-4, 0.6).
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class SwimmingTests : Scene
{
    static T Swimmer<T>(T duck) where T : SwimmingDuck
    {
        duck.gameObject.AddComponent<Rigidbody2D>();
        duck.transform.position = new Vector3(-4, 0.6f, 0);
        duck.instructions = Go();
        duck.gameover = Go(active: false);
        duck.distancetext = Text();
        duck.coinstext = Text();
        duck.totalcoinstext = Text();
        duck.xptext = Text();
        return duck;
    }

    [Fact]
    public void GameOneTheDuckJumpsIsPushedOffTheLeftByObstaclesAndBanksSwimmingXp()
    {
        G.desktop = true;
        var duck = Swimmer(Make<SwimmingDuck>("Duck"));
        duck.scoretext = Make<KeepSwimmingScore>(active: false);
        duck.scoretext.duckcode = duck;
        duck.scoretext.tm = Text();
        var speed = Make<KeepSwimSpeed>();
        speed.duckcode = duck;
        speed.tm = Text();
        var obstacle = Make<ObstacleCode>("Obstacle");
        obstacle.dc = duck;
        obstacle.ob = new[] { Go(), Go(), Go(), Go(), Go(), Go() };
        var coin = Make<MoveSwimmingCoin>();
        coin.dc = duck;
        coin.gameObject.AddComponent<AudioSource>();
        Make<SwimmingCloud>().dc = duck;
        Make<MoveSwimmingBG>().dc = duck;
        var london = Make<MoveLondonBG3>();
        london.duckcode = duck;
        london.coefficient = 1;

        Host.Update();
        // Of the six obstacle variants, exactly one is active after the first update.
        Assert.Single(obstacle.ob, o => o.activeSelf);
        Host.Press(0, 0);
        Host.Update();
        Assert.True(duck.go && !duck.instructions.activeSelf);
        // Up is held for one update and then released. Twenty updates later the duck is above y 3
        // and the score text is shown.
        Host.HoldKeys(KeyCode.UpArrow);
        Host.Update();
        Host.HoldKeys();
        Host.Update(20);
        Assert.True(duck.transform.position.y > 3 && duck.scoretext.gameObject.activeSelf);
        Assert.Equal("10mph", speed.tm.text);
        // One trigger on the coin earns the single coin checked at the end.
        Host.Trigger(coin.gameObject, duck.gameObject);
        // The duck is kept touching the obstacle on every update until it dies. The limit of 200
        // stops a failing run from looping forever.
        for (int i = 0; i < 200 && !duck.dead; i++)
        {
            Host.Collide(duck.gameObject, obstacle.gameObject, "OnCollisionStay2D");
            Host.Update();
        }
        Assert.True(duck.dead);
        Host.Update(3);
        Assert.True(duck.gameover.activeSelf);
        // The expected xp is worked out from the final score with the same rounding, so the test
        // does not need the exact distance swum.
        double xp = Mathf.Round((float)(duck.scoretext.score / 40));
        Assert.Equal(xp, Globals.swimxp);
        Assert.Equal(1, Globals.coins);
        Assert.Equal("" + xp, duck.xptext.text);
    }

    [Theory]
    [InlineData(1, 1495, 1500)] // game 1 caps at 1500
    [InlineData(2, 1495, 1505)] // game 2 has no cap
    [InlineData(3, 990, 1000)]  // game 3 caps at 500 a league, here league 2
    public void SwimmingXpIsCappedPerGame(int game, float before, float after)
    {
        Globals.swimxp = Globals2.swimxp = Globals3.swimxp = before;
        Globals3.currentleague = 2;
        var duck = Swimmer(Make<SwimmingDuck>("Duck"));
        duck.ducklife2 = game == 2;
        duck.ducklife3 = game == 3;
        duck.scoretext = Make<KeepSwimmingScore>(active: false);
        duck.scoretext.score = 400;
        // The score is preset to 400 and dead set directly, so one update banks 10 xp: game one
        // caps 1505 to 1500, game two keeps 1505, and league 2 of game three caps at 1000.
        duck.dead = true;
        Host.Update();
        double banked = game == 1 ? Globals.swimxp : game == 2 ? Globals2.swimxp : Globals3.swimxp;
        Assert.Equal(after, banked);
    }

    [Fact]
    public void TheThirdLeagueSwimmerSpeedsUpTo04AndBanksIntoGameThreeOnce()
    {
        Globals3.ducktype = 4;
        Globals3.swimxp = 100;
        var duck = Swimmer(Make<SwimmingDuck3c>("Duck"));
        duck.strongduck = Go(); duck.fastduck = Go(); duck.flyduck = Go(); duck.swimduck = Go();
        duck.scoretext3c = Make<KeepSwimmingScoreC>(active: false);
        duck.scoretext3c.duckcode = duck;
        duck.scoretext3c.tm = Text();
        var speed = Make<KeepSwimSpeedC>();
        speed.duckcode = duck;
        speed.tm = Text();
        var obstacle = Make<ObstacleCode>();
        obstacle.dc = duck;
        obstacle.ob = new[] { Go() };
        Host.Update();
        // Duck type 4 keeps the swim duck and destroys the other breeds, as on the stats screen.
        Assert.True(duck.strongduck.destroyed() && !duck.swimduck.destroyed());
        Host.Press(0, 0);
        // After 6100 updates the speed has settled at 0.4, which the speed text shows as 80mph.
        Host.Update(6100);
        Assert.Equal(0.4f, duck.xspeed);
        Assert.Equal("80mph", speed.tm.text);
        // Placing the duck at x -11 kills it within five updates and hides the score text again.
        duck.transform.position = new Vector3(-11, 0.6f, 0);
        Host.Update(5);
        Assert.True(duck.dead && duck.gameover.activeSelf && !duck.scoretext3c.gameObject.activeSelf);
        double xp = Mathf.Round((float)(duck.scoretext3c.score / 40));
        Assert.True(xp > 100);
        // Game three's swim xp rises from 100 by exactly the earned xp, once.
        Assert.Equal(100 + xp, Globals3.swimxp);
        Assert.Equal("" + xp, duck.xptext.text);
    }
}
