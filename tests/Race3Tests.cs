/*
 * Covers game three's races across its leagues. The first league uses the shared RaceScene
 * builders. The advanced and pro leagues use the B and C racer types with four breeds, and the
 * one-to-one final uses the D types with two racers. Further tests check the results screen, the
 * breed display, the camera limits and the league menu marks. Countdown and Zone set fields by
 * name through reflection, so one helper serves each league's own class as long as it declares
 * fields called cam, time, dc and e1 onward.
 */
using System;
using UnityEngine;
using UnityHost;
using Xunit;

public class Race3Tests : RaceScene
{
    /// <summary>
    /// The assertions expect a racer's anim to be anims[breed - 1], so four are made per racer.
    /// </summary>
    static Animator[] Anims()
    {
        return new[] { Make<Animator>(), Make<Animator>(), Make<Animator>(), Make<Animator>() };
    }

    /// <summary>
    /// Builds an advanced-league racer with its animators, wings, both feet arrays, start positions
    /// and fast-leg objects filled in; enemy is 0 for the player's duck and 1 to 3 for the rivals
    /// in these tests.
    /// </summary>
    static RaceDuckCodeb B(string tag, int enemy)
    {
        var racer = Racer<RaceDuckCodeb>(tag);
        racer.enemy = enemy;
        racer.anims = Anims();
        racer.wings = Gos(4);
        racer.swimfeet = Gos(4);
        racer.normalfeet = Gos(4);
        racer.startpos = Starts();
        racer.fastleg = Make<Animator>();
        racer.otherfastleg = Go();
        racer.flytypewing = Go();
        return racer;
    }

    /// <summary>
    /// The pro-league counterpart: arms instead of the B type's feet arrays, and sprite renderers
    /// for the swim and normal foot, which the test later checks through enabled rather than
    /// activeSelf.
    /// </summary>
    static RaceDuckCodec C(string tag, int enemy)
    {
        var racer = Racer<RaceDuckCodec>(tag);
        racer.enemy = enemy;
        racer.anims = Anims();
        racer.wings = Gos(4);
        racer.arms = Gos(4);
        racer.startpos = Starts();
        racer.swimfoot = Make<SpriteRenderer>();
        racer.normalfoot = Make<SpriteRenderer>();
        return racer;
    }

    /// <summary>A countdown of any league: the C and D ones take their sprite renderer from their object.</summary>
    static T Countdown<T>(MonoBehaviour duck, params MonoBehaviour[] rivals) where T : MonoBehaviour
    {
        var countdown = Make<T>();
        countdown.gameObject.AddComponent<SpriteRenderer>();
        Type type = typeof(T);
        type.GetField("cam").SetValue(countdown, Go().transform);
        type.GetField("time").SetValue(countdown, -1);
        type.GetField("dc").SetValue(countdown, duck);
        // Rivals go to e1, e2, e3 in order; the type must declare an eN field for each rival
        // passed, or GetField returns null and the SetValue call throws NullReferenceException.
        for (int i = 0; i < rivals.Length; i++) type.GetField("e" + (i + 1)).SetValue(countdown, rivals[i]);
        return countdown;
    }

    /// <summary>
    /// Zones get the player's duck and only the first rival, and the tests only send those two
    /// racers into them.
    /// </summary>
    static T Zone<T>(MonoBehaviour duck, MonoBehaviour e1) where T : MonoBehaviour
    {
        var zone = Make<T>();
        zone.gameObject.AddComponent<SpriteRenderer>();
        typeof(T).GetField("dc").SetValue(zone, duck);
        typeof(T).GetField("e1").SetValue(zone, e1);
        return zone;
    }

    [Fact]
    public void GameThreesFirstLeagueRacesWithTheBreedsSkills()
    {
        // Breed 1 is expected to lift climbxp from 200 to 300, half again, and energyxp 30 gives a
        // bar total of 5.
        Host.Click(Button(2, 100, ducklife3: true).gameObject);
        Globals3.ducktype = 1;
        Globals3.climbxp = 200;
        Globals3.energyxp = 30;
        var duck = Duck(ducklife3: true);
        var rival = Rival("Enemy1", ducklife3: true);
        var bar = Bar<BarCode3>(duck);
        Host.FixedUpdate();
        Assert.Equal(20f, rival.transform.position.x);
        Assert.Equal(300f, duck.climbxp);
        Assert.Equal(5f, bar.total);
        // Climb mode is forced directly: one fixed step gives an upward velocity of 2.2 to three
        // decimals and swaps to the swim foot.
        duck.mode = "climb";
        Host.FixedUpdate();
        Assert.Equal(2.2f, duck.GetComponent<Rigidbody2D>().velocity.y, 3);
        Assert.True(duck.swimfoot.activeSelf && !duck.normalfoot.activeSelf);
        // Rival first and duck second gives places {2,1,0,0}, with the two unused slots left at 0.
        Cross(Finish(ducklife3: true), rival, duck);
        Assert.Equal(new[] { 2, 1, 0, 0 }, Globals3.results);
        // Ten frames after crossing the bar still reads 5, so the energy drain stops once the duck
        // has finished.
        Host.Update(10);
        Assert.Equal(5f, bar.current, 1);
    }

    [Fact]
    public void TheAdvancedLeagueRacesEachBreedAgainstTheOtherThree()
    {
        // Race 8 is an advanced-league race; the player is breed 2, and the rivals are expected to
        // take the other breeds 1, 3 and 4, each using anims[breed - 1].
        Globals3.currentrace = 8;
        Globals3.ducktype = 2;
        Globals3.swimxp = 400;
        Globals3.enelvl = 500;
        var duck = B("Duck", 0);
        var rivals = new[] { B("Enemy1", 1), B("Enemy2", 2), B("Enemy3", 3) };
        Countdown<CountdownCodeB>(duck, rivals);
        var water = Zone<WaterCodeB>(duck, rivals[0]);
        var ground = Zone<GroundCodeB>(duck, rivals[0]);
        var fly = Zone<MakeDuckFlyB>(duck, rivals[0]);
        var climb = Zone<ClimbBarCodeB>(duck, rivals[0]);
        duck.gameObject.AddComponent<KeepStraightInRaceB>().dc = duck;
        var bar = Bar<BarCode3b>(duck);
        // This is the same 181 fixed steps after which the game-one test finds the countdown
        // finished and the racers running.
        Host.FixedUpdate(181);
        Assert.Equal("run", rivals[2].mode);
        Assert.Equal(80f, duck.transform.position.x);
        Assert.Same(duck.anims[1], duck.anim);
        Assert.Equal(new[] { 1, 3, 4 }, Array.ConvertAll(rivals, r => r.GetEnemyType()));
        Assert.Same(rivals[2].anims[3], rivals[2].anim);

        Host.Collide(water.gameObject, duck.gameObject);
        Host.FixedUpdate();
        Assert.Equal(3f, duck.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(duck.otherfastleg.activeSelf && duck.fastleg.GetBool("swimming"));
        Host.Collide(ground.gameObject, duck.gameObject);
        Assert.Equal("run", duck.mode);
        // Fly reacts to a trigger enter, while climb is driven here by trigger stay messages.
        Host.Trigger(fly.gameObject, rivals[0].gameObject);
        Host.Trigger(climb.gameObject, duck.gameObject, "OnTriggerStay2D");
        Assert.Equal("fly", rivals[0].mode);
        Assert.Equal("climb", duck.mode);
        Host.Trigger(climb.gameObject, rivals[0].gameObject, "OnTriggerStay2D");
        Host.FixedUpdate();
        // The bounds assume the rival's level lies from 450 to 549 around enelvl 500, as game
        // two's rival runxp lies from 150 to 249 for level 200: 1 + 450 * 1.5 / 250 = 3.7 and 1 +
        // 549 * 1.5 / 250 ≈ 4.29.
        Assert.InRange(rivals[0].GetComponent<Rigidbody2D>().velocity.y, 1 + 450 * 1.5f / 250, 1 + 549 * 1.5f / 250);

        // 600 frames run the player's energy out, and 16 further fixed steps load OutOfEnergy3.
        Host.Update(600);
        Assert.True(duck.dead);
        Host.FixedUpdate(16);
        Assert.Equal("OutOfEnergy3", LastLevel);
    }

    [Fact]
    public void TheProLeagueFlyingBreedSwimsWithItsOwnFeet()
    {
        // Race 14 is a pro-league race with the player as breed 3, so rival enemy 2 is expected to
        // use anims[1], breed 2, and the duck starts at x 140.
        Globals3.currentrace = 14;
        Globals3.ducktype = 3;
        Globals3.enelvl = 500;
        var duck = C("Duck", 0);
        var rivals = new[] { C("Enemy1", 1), C("Enemy2", 2), C("Enemy3", 3) };
        Countdown<CountdownCodeC>(duck, rivals);
        var water = Zone<WaterCodeC>(duck, rivals[0]);
        var ground = Zone<GroundCodeC>(duck, rivals[0]);
        var fly = Zone<MakeDuckFlyC>(duck, rivals[0]);
        var climb = Zone<ClimbBarCodeC>(duck, rivals[0]);
        duck.gameObject.AddComponent<KeepStraightInRaceC>().dc = duck;
        Bar<BarCode3c>(duck);
        Host.FixedUpdate(181);
        Assert.Equal(140f, duck.transform.position.x);
        Assert.Same(rivals[1].anims[1], rivals[1].anim);
        Host.Collide(water.gameObject, duck.gameObject);
        Host.FixedUpdate();
        Assert.True(duck.swimfoot.enabled && !duck.normalfoot.enabled && duck.anim.GetBool("swimmode"));
        Host.Collide(ground.gameObject, duck.gameObject);
        Host.FixedUpdate();
        Assert.False(duck.swimfoot.enabled);
        Host.Trigger(fly.gameObject, duck.gameObject);
        Host.FixedUpdate();
        Assert.True(duck.arms[2].activeSelf && duck.wings[2].activeSelf);
        // Leaving the climb zone by trigger exit puts the duck back to run.
        Host.Trigger(climb.gameObject, duck.gameObject, "OnTriggerExit2D");
        Assert.Equal("run", duck.mode);
        Host.Trigger(climb.gameObject, rivals[0].gameObject, "OnTriggerStay2D");
        Host.FixedUpdate();
        Assert.InRange(rivals[0].GetComponent<Rigidbody2D>().velocity.y, 1 + 450 * 1.5f / 250, 1 + 549 * 1.5f / 250);
    }

    [Fact]
    public void TheOneToOneFinalIsPlacedWithTwoRacers()
    {
        // ClickToFinal is expected to load its sceneName and set currentrace to 19.
        var final = Make<ClickToFinal>();
        final.sceneName = "Final";
        Host.Click(final.gameObject);
        Assert.Equal("Final", LastLevel);
        Assert.Equal(19, Globals3.currentrace);
        var duck = Racer<RaceDuckCoded>("Duck");
        var rival = Racer<RaceDuckCoded>("Enemy1");
        rival.enemy = 1;
        foreach (var racer in new[] { duck, rival })
        {
            racer.anim = racer.gameObject.AddComponent<Animator>();
            racer.wing = Go();
            racer.arm = Go();
        }
        Countdown<CountdownCodeD>(duck, rival);
        var water = Zone<WaterCodeD>(duck, rival);
        Zone<GroundCodeD>(duck, rival);
        Zone<MakeDuckFlyD>(duck, rival);
        Zone<ClimbBarCodeD>(duck, rival);
        duck.gameObject.AddComponent<KeepStraightInRaceD>().dc = duck;
        var finish = Finish(ducklife3: true);
        // With racers set to 2, the results scene is expected to load once both racers have
        // crossed.
        finish.racers = 2;
        Host.FixedUpdate(181);
        Assert.Equal("run", rival.mode);
        Host.Collide(water.gameObject, rival.gameObject);
        Host.FixedUpdate();
        // The rival's water speed is expected to be 2 + 1490 / 500 = 4.98 to three decimals.
        Assert.Equal(2 + 1490 / 500f, rival.GetComponent<Rigidbody2D>().velocity.x, 3);
        Cross(finish, rival, duck);
        Assert.Equal("Results", LastLevel);
        Assert.Equal(new[] { 2, 1, 0, 0 }, Globals3.results);

        var results = Results();
        Assert.Equal("2nd", results.positiontxt.text);
        // The text is read from the TextMesh on resulttxt's object.
        Assert.StartsWith("SO CLOSE", results.resulttxt.GetComponent<TextMesh>().text);
    }

    /// <summary>
    /// Builds game three's results screen; the menu button starts on Menu3, so a redirect to
    /// another scene shows as a changed sceneName.
    /// </summary>
    ResultsCode3 Results()
    {
        var results = Podium<ResultsCode3>();
        results.resulttxt = Make<DynamicText>();
        results.resulttxt.gameObject.AddComponent<TextMesh>();
        results.positiontxt = Text();
        results.menubtn = Make<ClickToScene>();
        results.menubtn.sceneName = "Menu3";
        Host.Update();
        return results;
    }

    /// <summary>
    /// A first win of race 6 or 18, with complete one below, sends the menu button to Evolving or
    /// PortalAppears; race 7, or a race 6 already won, leaves it on Menu3.
    /// </summary>
    [Theory]
    [InlineData(6, 5, "Evolving")]
    [InlineData(18, 17, "PortalAppears")]
    [InlineData(7, 6, "Menu3")]
    [InlineData(6, 6, "Menu3")]
    public void AFirstWinOfRaceSixTwelveOrEighteenSendsTheMenuButtonOn(int race, int complete, string scene)
    {
        Globals3.currentrace = race;
        Globals3.complete = complete;
        Globals3.results = new[] { 1, 2, 3, 4 };
        var results = Results();
        Assert.Equal(scene, results.menubtn.sceneName);
        // Winning raises complete to the race number but never lowers it: (6, 6) stays 6 and (7,
        // 6) becomes 7.
        Assert.Equal(Math.Max(race, complete), Globals3.complete);
        Assert.Equal("1st", results.positiontxt.text);
    }

    [Fact]
    public void TheRaceShowsThePlayersBreedAndTheThreeOthersAsRivals()
    {
        Globals3.ducktype = 3;
        var show = Make<ShowRaceDucks>();
        // Takes only the public instance fields that ShowRaceDucks itself declares, each given an
        // object named after the field so the check can tell them apart.
        var fields = typeof(ShowRaceDucks).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
        foreach (var field in fields) field.SetValue(show, new GameObject(field.Name));
        Host.Update();
        // With ducktype 3, the player's flyduck stays along with one other breed per rival slot;
        // every other field's object is expected to be destroyed.
        string[] kept = { "flyduck", "e1strongduck", "e2fastduck", "e3swimduck" };
        foreach (var field in fields)
            Assert.Equal(Array.IndexOf(kept, field.Name) >= 0, !((GameObject)field.GetValue(show)).destroyed());
    }

    [Fact]
    public void TheCameraFollowsTheDuckWithinTheRacesExtents()
    {
        // For race 12, a duck at (50, 30) puts the camera at (50, 15), and one at (150, -5) puts
        // it at (98.9, 0).
        Globals3.currentrace = 12;
        var cam = Make<FollowDuck3>();
        cam.y = true;
        cam.duck = Go().transform;
        cam.duck.position = new Vector3(50, 30, 0);
        Host.FixedUpdate(300);
        Assert.Equal(50f, cam.transform.position.x, 2);
        Assert.Equal(15f, cam.transform.position.y, 2);
        cam.duck.position = new Vector3(150, -5, 0);
        Host.FixedUpdate(300);
        Assert.Equal(98.9f, cam.transform.position.x, 2);
        Assert.Equal(0f, cam.transform.position.y, 2);
    }

    [Theory]
    [InlineData(TickOrPadlockCode3.racetypes.QUALIFIERS, 2, 5, "padlock")]
    [InlineData(TickOrPadlockCode3.racetypes.QUALIFIERS, 2, 9, "tick")]
    [InlineData(TickOrPadlockCode3.racetypes.FINALS, 3, 16, "nothing")]
    public void TheLeagueMenuLocksQualifiersAndFinalsByTheHighestRaceWon(TickOrPadlockCode3.racetypes type, int league, int complete, string sprite)
    {
        // The cases show league 2 qualifiers locked at complete 5 and ticked at 9, and league 3
        // finals plain at 16.
        Globals3.currentleague = league;
        Globals3.complete = complete;
        var mark = Make<TickOrPadlockCode3>();
        mark.locktype = type;
        mark.sr = mark.gameObject.AddComponent<SpriteRenderer>();
        mark.padlocksprite = new Sprite("padlock"); mark.nothing = new Sprite("nothing"); mark.tick = new Sprite("tick");
        Host.Update();
        Assert.Equal(sprite, mark.sr.sprite.name);
    }
}
