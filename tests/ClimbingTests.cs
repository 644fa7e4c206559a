/*
 * Tests climbing training: ClimbingDuck waits for a press, then two CavePieceCode pieces stacked
 * 10.8 apart scroll and trade places as the duck climbs. A wall collision ends the run and banks
 * XP. Build wires every reference the scene needs, so each test only sets globals before calling
 * it.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class ClimbingTests : Scene
{
    ClimbingDuck duck;
    CavePieceCode lower, upper;
    ClimbCamera cam;

    void Build(bool ducklife2, bool ducklife3)
    {
        duck = Make<ClimbingDuck>("Duck");
        duck.ducklife2 = ducklife2;
        duck.ducklife3 = ducklife3;
        duck.instructions = Go();
        duck.gameover = Go(active: false);
        duck.distancetext = Text();
        duck.xptext = Text();
        duck.scoretext = Make<KeepClimbingScore>(active: false);
        duck.scoretext.duckcode = duck;
        duck.scoretext.tm = Text();
        lower = Make<CavePieceCode>();
        upper = Make<CavePieceCode>();
        upper.transform.position = new Vector3(0, 10.8f, 0);
        foreach (var piece in new[] { lower, upper })
        {
            piece.dc = duck;
            piece.pieces = new[] { Go(), Go(), Go() };
        }
        // The pieces are linked both ways; the wrap check below expects the upper piece to pass
        // below zero while the lower one stays above it.
        lower.othercavepiece = upper;
        upper.othercavepiece = lower;
        duck.cave = new[] { lower, upper };
        cam = Make<ClimbCamera>();
        cam.dc = duck;
        cam.objects = new[] { lower.gameObject, upper.gameObject, duck.gameObject };
        cam.bg = Go().transform;
        cam.trainingover = Go().transform;
        cam.gradient = Go().transform;
        cam.scoretext = Go().transform;
    }

    [Fact]
    public void APressStartsTheClimbTheCaveScrollsAndWrapsAndAWallBanksClimbingXpOnce()
    {
        Globals2.climbxp = 1200;
        Build(true, false);
        // Without a press, the cave must not move.
        Host.Update(5);
        Assert.Equal(0f, lower.transform.position.y);
        Host.Press(1200, 450);
        Host.Update();
        Assert.True(duck.go && !duck.instructions.activeSelf && duck.scoretext.gameObject.activeSelf);
        Host.Update(190);
        Assert.Equal(4.8f, duck.transform.position.x, 1);
        Assert.True(upper.transform.position.y < 0);
        Assert.True(lower.transform.position.y > upper.transform.position.y);
        Host.Collide(duck.gameObject, Go("Wall"));
        Assert.True(duck.dead && duck.gameover.activeSelf && !duck.scoretext.gameObject.activeSelf);
        // Banked XP is the climb score divided by 20 and rounded; for example, a score of 1000
        // banks 50.
        double xp = Mathf.Round((float)(duck.scoretext.score / 20));
        Assert.True(xp > 0);
        Assert.Equal(1200 + xp, Globals2.climbxp);
        Assert.Equal("" + xp, duck.xptext.text);
        float y = upper.transform.position.y;
        // A second wall hit must neither bank XP again nor keep the cave scrolling.
        Host.Collide(duck.gameObject, Go("Wall"));
        Host.Update(100);
        Assert.Equal(1200 + xp, Globals2.climbxp);
        Assert.Equal(y, upper.transform.position.y);
        Assert.Equal((lower.transform.position.x + upper.transform.position.x) / 2, cam.transform.position.x, 1);
    }

    /// <summary>
    /// A score of 1000 earns 50 XP: in league 1, 480 + 50 = 530 is capped at 500, and in league 3,
    /// 1490 + 50 = 1540 is capped at 1500.
    /// </summary>
    [Theory]
    [InlineData(1, 480, 500)]  // capped at 500 a league
    [InlineData(3, 1490, 1500)] // and never above 1500
    public void GameThreeClimbingXpIsCappedByLeague(int league, float before, float after)
    {
        Globals3.currentleague = league;
        Globals3.climbxp = before;
        Build(false, true);
        Host.Update();
        duck.scoretext.score = 1000;
        duck.kill();
        Assert.Equal(after, Globals3.climbxp);
    }
}
