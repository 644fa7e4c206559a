/*
 * Checks game two's racing from the race button to the results screen. The race button records the
 * race number and enemy level in Globals2 only. The race scene places the racers, the energy bar
 * and the following camera, and crossing the finish stores places in Globals2.results and loads
 * Results. The results screen pays coins and raises Globals2.complete only for a win above the
 * highest race already won.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class Race2Tests : RaceScene
{
    [Fact]
    public void AGameTwoRaceButtonStartsAGameTwoRaceAtItsStartPosition()
    {
        Host.Click(Button(3, 200, ducklife2: true).gameObject);
        Assert.Equal(3, Globals2.currentrace);
        Assert.Equal(200, Globals2.enelvl);
        // Game one's globals must stay untouched by a game-two button.
        Assert.Equal(0, Globals.currentrace);
        Globals2.energyxp = 45;
        var duck = Duck(ducklife2: true);
        var rival = Rival("Enemy1", ducklife2: true);
        var bar = Bar<BarCode2>(duck);
        var cam = Make<FollowDuck2>();
        cam.duck = duck.transform;
        cam.gui = Go().transform;
        Host.FixedUpdate();
        Assert.Equal(30f, duck.transform.position.x);
        Assert.Equal(30f, rival.transform.position.x);
        Assert.InRange(rival.runxp, 150, 249);
        Assert.Equal(6f, bar.total);
        Assert.InRange(cam.transform.position.x, -1.32f, 2);
        // With the duck moved to x 100, 200 fixed steps leave the camera and its gui transform at
        // x 48 rather than at the duck.
        duck.transform.position = new Vector3(100, 0, 0);
        Host.FixedUpdate(200);
        Assert.Equal(48f, cam.transform.position.x);
        Assert.Equal(48f, cam.gui.position.x);

        var finish = Finish(ducklife2: true);
        Cross(finish, duck, rival, Rival("Enemy2", true), Rival("Enemy3", true));
        Assert.Equal("Results", LastLevel);
        // Crossing order duck, rival, Enemy2, Enemy3 gives places 1 to 4 in game two's results,
        // while game one's results stay zero.
        Assert.Equal(new[] { 1, 2, 3, 4 }, Globals2.results);
        Assert.Equal(new[] { 0, 0, 0, 0 }, Globals.results);
    }

    /// <summary>
    /// Each results slot holds the number of the racer who took that place, the player being racer
    /// 1; place 3 turns the seed {2,3,4,0} into {2,3,1,0}.
    /// </summary>
    ResultsCode2 Results(int race, int place)
    {
        Globals2.currentrace = race;
        Globals2.results = new[] { 2, 3, 4, 0 };
        Globals2.results[place - 1] = 1;
        var results = Podium<ResultsCode2>();
        results.resulttxt = Text();
        results.positiontxt = Text();
        results.bg = results.gameObject.AddComponent<SpriteRenderer>();
        Host.Update();
        return results;
    }

    [Fact]
    public void AWinAboveTheHighestRaceWonPaysAndRaisesIt()
    {
        // The highest race won is 2, so winning race 3 pays 100 and raises complete to 3, a later
        // win of race 4 pays 50 more, a win of race 2 pays nothing, and second in race 5 leaves
        // complete at 4.
        Globals2.complete = 2;
        var hat = Results(3, 1);
        Assert.Equal(3, Globals2.complete);
        Assert.Equal(100, Globals2.coins);
        Assert.Contains("Scotland", hat.resulttxt.text);
        Assert.Equal("1st", hat.positiontxt.text);
        // The podium duck is mirrored: its x scale for third place is the negative of that for
        // first.
        Assert.Equal(-hat.duck.localScale.x, Results(3, 3).duck.localScale.x);
        var paint = Results(4, 1);
        Assert.Equal(150, Globals2.coins);
        Assert.StartsWith("You win 50 coins and have\nunlocked red", paint.resulttxt.text);
        Assert.StartsWith("You have already won", Results(2, 1).resulttxt.text);
        Assert.Equal(150, Globals2.coins);
        var second = Results(5, 2);
        Assert.Equal("2nd", second.positiontxt.text);
        Assert.Equal(4, Globals2.complete);
    }

    [Theory]
    [InlineData(2, "padlock")]
    [InlineData(4, "nothing")]
    [InlineData(5, "tick")]
    public void TheRaceMenuMarksRacesByTheHighestWon(int complete, string sprite)
    {
        Globals2.complete = complete;
        var mark = Make<TickOrPadlockCode2>();
        // For race 3 with extra 1, the cases show complete 2 as locked, 4 as plain and 5 as
        // ticked.
        mark.requiredrace = 3;
        mark.extra = 1;
        mark.sr = mark.gameObject.AddComponent<SpriteRenderer>();
        mark.padlocksprite = new Sprite("padlock"); mark.nothing = new Sprite("nothing"); mark.tick = new Sprite("tick");
        Host.Update();
        Assert.Equal(sprite, mark.sr.sprite.name);
    }
}
