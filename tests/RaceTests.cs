/*
 * Follows game one's race from end to end. A race button loads Race2 with the enemy level, the
 * countdown releases the duck and three rivals, and the zones switch their modes and speeds. The
 * energy bar can run out, lava sends the duck to the menu, and the finish records places. The
 * results screen pays and unlocks prizes, including the World Championship gate at race 13. State
 * passes between steps through the static Globals fields, which each test sets before it builds
 * its objects.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class RaceTests : RaceScene
{
    [Fact]
    public void GameOneARaceRunsFromTheButtonThroughTheCountdownToTheFinishAndTheResults()
    {
        Host.Click(Button(2, 300).gameObject);
        Assert.Equal("Race2", LastLevel);
        Assert.Equal(300, Globals.enelvl);

        var duck = Duck();
        var e1 = Rival("Enemy1"); var e2 = Rival("Enemy2"); var e3 = Rival("Enemy3");
        var countdown = Make<CountdownCode>();
        countdown.cam = Go().transform;
        countdown.sr = countdown.gameObject.AddComponent<SpriteRenderer>();
        countdown.c3 = new Sprite("3"); countdown.c2 = new Sprite("2"); countdown.c1 = new Sprite("1"); countdown.empty = new Sprite();
        countdown.time = -1;
        countdown.dc = duck; countdown.e1 = e1; countdown.e2 = e2; countdown.e3 = e3;
        var bar = Bar<BarCode>(duck);
        // Places are seeded non-zero so the first fixed step can be seen clearing them to zeros.
        Globals.results = new[] { 1, 2, 3, 4 };
        var finish = Finish();
        Host.FixedUpdate();
        Assert.Same(countdown.c3, countdown.sr.sprite);
        Assert.Equal(20f, duck.transform.position.x);
        Assert.Equal(new[] { 0, 0, 0, 0 }, Globals.results);
        // After 181 fixed steps in all, the countdown object is inactive and both the duck and the
        // rivals are in run mode.
        Host.FixedUpdate(180);
        Assert.False(countdown.gameObject.activeSelf);
        Assert.Equal("run", duck.mode);
        Assert.Equal("run", e3.mode);
        // Seventy more fixed steps move the racers past x 20, and ten frames draw the bar below
        // its total.
        Host.FixedUpdate(70);
        Host.Update(10);
        Assert.True(duck.transform.position.x > 20 && e1.transform.position.x > 20);
        Assert.True(bar.current < bar.total);

        // Each racer counts once: the duck crossing again in the second Cross does not change its
        // place, and Results loads only after the fourth distinct racer.
        Cross(finish, e2, duck);
        // Once the duck has crossed, ten frames leave its energy unchanged.
        float energy = bar.current;
        Host.Update(10);
        Assert.Equal(energy, bar.current);
        Cross(finish, duck, e1);
        Assert.Equal("Race2", LastLevel);
        Cross(finish, e3);
        Assert.Equal("Results", LastLevel);
        // Places are stored by racer number, with the duck as 1 and Enemy1 to Enemy3 as 2 to 4:
        // Enemy2 first, then the duck, Enemy1 and Enemy3.
        Assert.Equal(new[] { 3, 1, 2, 4 }, Globals.results);

        var results = Podium<ResultsCode>();
        results.resulttxt = Text();
        results.bg = results.gameObject.AddComponent<SpriteRenderer>();
        Host.Update();
        // The duck's place is read from its slot in results; second place earns no coins and keeps
        // the place-2 disqualified marker hidden.
        Assert.Equal(2, results.playerposition);
        Assert.StartsWith("You came second!", results.resulttxt.text);
        Assert.Equal(-0.02f, results.duck.position.y);
        Assert.False(results.disqualified[1].activeSelf);
        Assert.Equal(0, Globals.coins);
    }

    [Fact]
    public void GroundWaterFlyAndClimbZonesSwitchTheRacersModesAndSpeeds()
    {
        Globals.currentrace = 1;
        Globals.swimxp = 500;
        var duck = Duck();
        var e1 = Rival("Enemy1");
        var ground = Make<GroundCode>(); ground.dc = duck; ground.e1 = e1;
        var water = Make<WaterCode>(); water.dc = duck; water.e1 = e1;
        var fly = Make<MakeDuckFly>(); fly.dc = duck; fly.e1 = e1; fly.sr = fly.gameObject.AddComponent<SpriteRenderer>();
        var climb = Make<ClimbBarCode>(); climb.dc = duck; climb.e1 = e1; climb.sr = climb.gameObject.AddComponent<SpriteRenderer>();
        var straight = duck.gameObject.AddComponent<KeepStraightInRace>();
        straight.dc = duck;
        Host.FixedUpdate();
        // Touching ground before the race is running leaves the duck standing.
        Host.Collide(ground.gameObject, duck.gameObject);
        Assert.Equal("stand", duck.mode);

        duck.mode = e1.mode = "run";
        Host.Collide(water.gameObject, duck.gameObject);
        Host.Collide(water.gameObject, e1.gameObject);
        Host.FixedUpdate();
        Assert.Equal("swim", e1.mode);
        Assert.Equal(3f, duck.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(duck.swimfoot.GetComponent<Animator>().GetBool("swim"));
        Host.Collide(ground.gameObject, duck.gameObject);
        Assert.Equal("run", duck.mode);
        // Landing from water sets no delay, while landing from flight below sets a delay of 20.
        Assert.Equal(0, duck.delay);

        Host.Trigger(fly.gameObject, duck.gameObject);
        // Eight fixed steps after the fly trigger give velocity (5, 2) and a z angle of 270 to
        // 280, which eulerAngles reports for -90 to -80 degrees.
        Host.FixedUpdate(8);
        Assert.Equal("fly", duck.mode);
        Assert.True(duck.wing.activeSelf);
        Assert.Equal(new Vector2(5, 2), duck.GetComponent<Rigidbody2D>().velocity);
        Assert.InRange(duck.transform.eulerAngles.z, 270f, 280f);
        Host.Collide(ground.gameObject, duck.gameObject);
        Assert.Equal("run", duck.mode);
        Assert.Equal(20, duck.delay);
        // Ten fixed steps after landing, KeepStraightInRace has the duck upright again.
        Host.FixedUpdate(10);
        Assert.Equal(0f, duck.transform.eulerAngles.z);

        Host.Trigger(climb.gameObject, duck.gameObject, "OnTriggerStay2D");
        Host.Trigger(climb.gameObject, e1.gameObject, "OnTriggerStay2D");
        Host.FixedUpdate();
        Assert.Equal("climb", e1.mode);
        Assert.True(duck.anim.GetBool("climbmode"));
        Assert.Equal(1f, duck.GetComponent<Rigidbody2D>().velocity.y);
        // While climbing, a 5 degree tilt survives an update; after leaving the bar the tilt is
        // reset to 0 and the mode returns to run.
        duck.transform.eulerAngles = new Vector3(0, 0, 5);
        Host.Update();
        Assert.Equal(5f, duck.transform.eulerAngles.z);
        Host.Trigger(climb.gameObject, duck.gameObject, "OnTriggerExit2D");
        Host.Update();
        Assert.Equal("run", duck.mode);
        Assert.Equal(0f, duck.transform.eulerAngles.z);
    }

    [Fact]
    public void AnEmptyEnergyBarClosesTheEyesAndTheDuckTopplesOutOfEnergy()
    {
        Globals.currentrace = 1;
        // energyxp 40 gives a bar of 4 that stays full while standing; running empties it between
        // 399 and 401 frames, about 0.01 per frame.
        Globals.energyxp = 40;
        var duck = Duck();
        var bar = Bar<BarCode>(duck);
        Host.Update(100);
        Assert.Equal(4f, bar.current);
        duck.mode = "run";
        Host.Update(399);
        Assert.False(duck.dead);
        Host.Update(2);
        Assert.True(duck.dead && bar.closedeye.activeSelf && !bar.openeye.activeSelf);
        // The scene change is held back: 14 fixed steps load nothing and the 15th loads
        // OutOfEnergy.
        Host.FixedUpdate(14);
        Assert.Empty(Host.levelsLoaded);
        Host.FixedUpdate();
        Assert.Equal("OutOfEnergy", LastLevel);
    }

    [Fact]
    public void LavaBurnsTheDuckBlackAndSendsItToTheMenu()
    {
        var lava = Make<LavaCode>();
        // Lava contact sets colour 7 and then loads Menu.
        Host.Collide(lava.gameObject, Go("Duck"));
        Assert.Equal(7, Globals.colour);
        Assert.Equal("Menu", LastLevel);
    }

    /// <summary>
    /// Uses the same seeding as game two's helper, and names the three backgrounds so the chosen
    /// one can be asserted by name.
    /// </summary>
    ResultsCode Results(int race, int place)
    {
        Globals.currentrace = race;
        Globals.results = new[] { 2, 3, 4, 0 };
        Globals.results[place - 1] = 1;
        var results = Podium<ResultsCode>();
        results.resulttxt = Text();
        results.bg = results.gameObject.AddComponent<SpriteRenderer>();
        results.beginnerbg = new Sprite("beginner"); results.amateurbg = new Sprite("amateur"); results.expertbg = new Sprite("expert");
        Host.Update();
        return results;
    }

    [Fact]
    public void AFirstWinPaysAndUnlocksTheRacesPrizeOnceAndOtherPlacesSaySo()
    {
        // A first win of race 4 pays 100, sets completed[4] and gives the beginner background;
        // race 5 pays 50 more, a repeat win pays nothing, and places other than first leave
        // completed[9] false.
        var hat = Results(4, 1);
        Assert.Equal(100, Globals.coins);
        Assert.True(Globals.completed[4]);
        Assert.Contains("bowler hat", hat.resulttxt.text);
        Assert.Equal("beginner", hat.bg.sprite.name);
        var colour = Results(5, 1);
        Assert.Equal(150, Globals.coins);
        Assert.Contains("Boring\nGrey", colour.resulttxt.text);
        Assert.Equal("amateur", colour.bg.sprite.name);
        var again = Results(4, 1);
        Assert.Equal(150, Globals.coins);
        Assert.StartsWith("You came first!\n\nYou have already", again.resulttxt.text);
        Assert.StartsWith("You came last!", Results(9, 4).resulttxt.text);
        G.language = Languages.French;
        var third = Results(9, 3);
        Assert.StartsWith("Vous êtes arrivé en\ntroisième!", third.resulttxt.text);
        Assert.Equal("expert", third.bg.sprite.name);
        Assert.False(Globals.completed[9]);
    }

    [Fact]
    public void TheWorldChampionshipOpensOnlyOnceRacesOneToTwelveAreWon()
    {
        // Clicks a race button first and then clears the loaded levels, so the check that the
        // locked button loads nothing starts from an empty list.
        Host.Click(Button(5, 200).gameObject);
        Host.levelsLoaded.Clear();
        var padlock = Make<TickOrPadlockCode>();
        padlock.padlock = true;
        padlock.sr = padlock.gameObject.AddComponent<SpriteRenderer>();
        padlock.padlocksprite = new Sprite("padlock"); padlock.nothing = new Sprite("nothing"); padlock.tick = new Sprite("tick");
        var button = Make<WCRaceButton>();
        button.raceNumber = 13;
        button.levelToLoad = "WCStory";
        button.enemyLevel = 1400;
        // Only races 1 to 11 are marked won, so with completed[12] false the button loads nothing
        // and the padlock shows.
        for (int i = 1; i < 12; i++) Globals.completed[i] = true;
        Host.Click(button.gameObject);
        Assert.Empty(Host.levelsLoaded);
        Assert.Equal("padlock", padlock.sr.sprite.name);

        Globals.completed[12] = true;
        var open = Make<TickOrPadlockCode>();
        open.padlock = true;
        open.sr = open.gameObject.AddComponent<SpriteRenderer>();
        open.nothing = new Sprite("nothing");
        Host.Click(button.gameObject);
        Assert.Equal("WCStory", LastLevel);
        Assert.Equal(1400, Globals.enelvl);
        Assert.Equal("nothing", open.sr.sprite.name);

        var story = Make<WCStoryControl>();
        story.s1 = Go(); story.s2 = Go(); story.s3 = Go(); story.skip = Go(); story.back = Go();
        Globals.currentrace = 0;
        // Two clicks advance the story and set currentrace to 13; the next update shows the third
        // page with back instead of skip, and a third click loads WorldChampionRace.
        for (int i = 0; i < 2; i++) Host.Click(story.gameObject);
        Assert.Equal(13, Globals.currentrace);
        Host.Update();
        Assert.True(story.s3.activeSelf && story.back.activeSelf && !story.skip.activeSelf);
        Host.Click(story.gameObject);
        Assert.Equal("WorldChampionRace", LastLevel);

        var champion = Rival("Enemy1");
        Host.FixedUpdate();
        // With enemyLevel 1400 the champion is expected to take runxp 1450 and start at x 130.
        Assert.Equal(1450f, champion.runxp);
        Assert.Equal(130f, champion.transform.position.x);
        Globals.results = new[] { 1, 2, 3, 4 };
        // Winning race 13 is expected to turn a padlocked mark into a tick.
        Results(13, 1);
        var tick = Make<TickOrPadlockCode>();
        tick.padlock = true;
        tick.sr = tick.gameObject.AddComponent<SpriteRenderer>();
        tick.tick = new Sprite("tick");
        Host.Update();
        Assert.Equal("tick", tick.sr.sprite.name);
    }
}
