/*
 * Tests the running minigame of the three games. A RunningDuck waits for a press, then the logs,
 * ball, coins, clouds and backgrounds built around it move. It dies on a log and banks running xp
 * and coins, with the xp capped per game. Runner and Breeds build the duck with its texts and
 * bodies. In the advanced and pro runners, only the chosen breed's body keeps its Animator.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class RunningTests : Scene
{
    static void Texts(out TextMesh distance, out TextMesh coins, out TextMesh total, out TextMesh xp)
    {
        distance = Text();
        coins = Text();
        total = Text();
        xp = Text();
    }

    /// <summary>
    /// Builds a runner that waits to start, with gameover hidden, instructions shown and the score
    /// inactive; the two flags choose which game's globals receive the xp.
    /// </summary>
    RunningDuck Runner(bool ducklife2 = false, bool ducklife3 = false)
    {
        var duck = Make<RunningDuck>("Duck");
        duck.ducklife2 = ducklife2;
        duck.ducklife3 = ducklife3;
        duck.anim = duck.gameObject.AddComponent<Animator>();
        duck.transform.position = new Vector3(-6, -2, 0);
        duck.gameover = Go(active: false);
        duck.instructions = Go();
        duck.scoretext = Make<KeepRunningScore>(active: false);
        duck.scoretext.duckcode = duck;
        duck.scoretext.tm = Text();
        Texts(out duck.distancetext, out duck.coinstext, out duck.totalcoinstext, out duck.xptext);
        return duck;
    }

    [Fact]
    public void GameOneARunStartsOnAPressEndsOnALogAndBanksCoinsAndRunningXp()
    {
        var duck = Runner();
        var speed = Make<KeepRunSpeed>();
        speed.duckcode = duck;
        speed.tm = Text();
        var log = Make<LogCode>();
        log.dc = duck;
        log.transform.position = new Vector3(5, -2, 0);
        var log2 = Make<LogCode2>();
        log2.dc = duck;
        log2.sr = log2.gameObject.AddComponent<SpriteRenderer>();
        log2.sprites = Sprites(3);
        var ball = Make<TennisBallCode>();
        ball.dc = duck;
        var coin = Make<MoveRunningCoin>();
        coin.dc = duck;
        coin.gameObject.AddComponent<AudioSource>();
        Make<RunningCloud>().dc = duck;
        Make<GrassCode>().dc = duck;
        var bg = Make<MoveRunningBG>();
        bg.dc = duck;
        bg.coefficient = 2;

        Host.Update(10);
        // Before any press, ten frames leave the log at x 5, so nothing moves until the duck goes.
        Assert.Equal(5f, log.transform.position.x);
        Host.Press(0, 0);
        Host.Update();
        Assert.True(duck.go && duck.scoretext.gameObject.activeSelf && !duck.instructions.activeSelf);
        Host.Update(100);
        Assert.True(log.transform.position.x < 0);
        Assert.Equal("3mph", speed.tm.text);
        Host.Trigger(coin.gameObject, duck.gameObject);
        Host.Trigger(log.gameObject, duck.gameObject);
        Assert.True(duck.dead);
        Host.Update(60);
        Assert.True(duck.gameover.activeSelf);
        // Running xp is the score divided by 20 and rounded, so a score of 600 banks 30.
        double xp = Mathf.Round((float)(duck.scoretext.score / 20));
        Assert.True(xp > 0);
        Assert.Equal(xp, Globals.runxp);
        // The one coin collected before the log is banked.
        Assert.Equal(1, Globals.coins);
        Assert.Equal("" + xp, duck.xptext.text);
        // Ten more frames do not bank the xp a second time.
        Host.Update(10);
        Assert.Equal(xp, Globals.runxp);
    }

    [Theory]
    [InlineData(1, 1490, 1500)] // game 1 caps at 1500
    [InlineData(2, 1490, 1520)] // game 2 has no cap here
    [InlineData(3, 490, 500)]   // game 3's amateur running caps at 500
    public void RunningXpIsCappedPerGame(int game, float before, float after)
    {
        // A score of 600 is worth 30, so from 1490 game two reaches 1520, game one stops at 1500,
        // and game three, from 490, stops at 500.
        Globals.runxp = Globals2.runxp = Globals3.runxp = before;
        var duck = Runner(game == 2, game == 3);
        duck.scoretext.score = 600;
        duck.dead = true;
        // With the duck already dead and at y -7, a single update is expected to bank the xp.
        duck.transform.position = new Vector3(0, -7, 0);
        Host.Update();
        double banked = game == 1 ? Globals.runxp : game == 2 ? Globals2.runxp : Globals3.runxp;
        Assert.Equal(after, banked);
    }

    /// <summary>
    /// Gives all four breed bodies an Animator and the duck a Rigidbody2D at the start position, so
    /// the test can see which animators the runner removes.
    /// </summary>
    static T Breeds<T>(T duck, out GameObject[] bodies) where T : MonoBehaviour
    {
        bodies = new[] { Go(), Go(), Go(), Go() };
        foreach (var body in bodies) body.AddComponent<Animator>();
        duck.gameObject.AddComponent<Rigidbody2D>();
        duck.transform.position = new Vector3(-6, -2, 0);
        return duck;
    }

    [Fact]
    public void TheAdvancedRunnerEndsOffTheLeftEdgeAndCapsRunningXpAt1000()
    {
        Globals3.ducktype = 3;
        Globals3.runxp = 990;
        var duck = Breeds(Make<RunningDuckB>("Duck"), out var bodies);
        duck.strongduck = bodies[0]; duck.fastduck = bodies[1]; duck.flyduck = bodies[2]; duck.swimduck = bodies[3];
        duck.gameover = Go(active: false);
        duck.instructions = Go();
        duck.scoretext = Make<KeepRunningScoreB>(active: false);
        duck.scoretext.duckcode = duck;
        duck.scoretext.tm = Text();
        Texts(out duck.distancetext, out duck.coinstext, out duck.totalcoinstext, out duck.xptext);
        var log = Make<LogCode2B>();
        log.dc = duck;
        log.sr = log.gameObject.AddComponent<SpriteRenderer>();
        log.sprites = Sprites(2);
        log.gameObject.AddComponent<Rigidbody2D>();
        var ball = Make<TennisBallCodeB>();
        ball.dc = duck;
        ball.gameObject.AddComponent<Rigidbody2D>();
        ball.transform.position = new Vector3(-10.5f, 3, 0);
        var speed = Make<KeepRunSpeedB>();
        speed.duckcode = duck;
        speed.tm = Text();
        Make<MoveRunningCoinB>().dc = duck;
        Make<RunningCloudB>().dc = duck;
        Make<MoveLondonBG2>().duckcode = duck;
        Host.Update();
        // With ducktype 3, the strong body has lost its Animator and the fly body has kept its
        // own.
        Assert.True(bodies[0].GetComponent<Animator>() == null && bodies[2].GetComponent<Animator>() != null);
        Host.Press(0, 0);
        Host.Update(20);
        // Log speed follows the duck: its velocity x equals -xspeed * 150.
        Assert.Equal(-duck.xspeed * 150, log.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(0f, ball.transform.position.y);
        Assert.InRange(ball.transform.position.x, 9f, 30f);
        Assert.Equal("3mph", speed.tm.text);
        // A score of 400 adds 20 to 990, and the cap holds the total at 1000.
        duck.scoretext.score = 400;
        Host.Collide(log.gameObject, duck.gameObject);
        Assert.True(duck.dead);
        Host.Update(200);
        Assert.True(duck.gameover.activeSelf);
        Assert.Equal(1000, Globals3.runxp);
    }

    [Fact]
    public void TheProRunnersSpeedStopsAt04()
    {
        Globals3.ducktype = 1;
        var duck = Breeds(Make<RunningDuckC>("Duck"), out var bodies);
        duck.strongduck = bodies[0]; duck.fastduck = bodies[1]; duck.flyduck = bodies[2]; duck.swimduck = bodies[3];
        duck.instructions = Go();
        duck.scoretext = Make<KeepRunningScoreC>(active: false);
        duck.scoretext.duckcode = duck;
        duck.scoretext.tm = Text();
        var speed = Make<KeepRunSpeedC>();
        speed.duckcode = duck;
        speed.tm = Text();
        Make<MoveRunningCoinC>().dc = duck;
        Make<RunningCloudC>().dc = duck;
        var bg = Make<MoveEasterBG2>();
        bg.duckcode = duck;
        bg.coefficient = 1;
        bg.width = 20;
        Host.Press(0, 0);
        // After 7000 frames the speed has stopped rising at 0.4, which reads as 40mph, and the
        // chosen strong breed's animator plays at 2.5.
        Host.Update(7000);
        Assert.Equal(0.4f, duck.xspeed);
        Assert.Equal("40mph", speed.tm.text);
        Assert.Equal(2.5f, bodies[0].GetComponent<Animator>().speed, 3);
        // The background with width 20 is expected to sit between x -20 and 0.
        Assert.InRange(bg.transform.position.x, -20f, 0f);
    }
}
