/*
 * Tests feeding in each game's menu. A seed source activates a SeedCode: a pile in game one,
 * coin-priced dispensers in games two and three. The seed is dragged or falls, and a trigger with
 * the duck starts timed energy awards. Game flags on the duck or dispenser choose which Globals
 * class is charged and credited.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class FeedTests : Scene
{
    /// <summary>
    /// Each duck gets an Animator on its own object, since the tests read its triggers.
    /// </summary>
    static T Duck<T>() where T : MonoBehaviour
    {
        var duck = Make<T>("Duck");
        duck.gameObject.AddComponent<Animator>();
        return duck;
    }

    [Fact]
    public void GameOneASeedFromThePileIsDraggedDroppedAndEatenForTwoEnergyThreeTimes()
    {
        var duck = Duck<MenuDuckCode>();
        duck.anim = duck.GetComponent<Animator>();
        duck.seedcode = Make<SeedCode>(active: false);
        duck.blueseedcode = Make<SeedCode>(active: false);
        duck.seedcode.duckcode = duck.blueseedcode.duckcode = duck;
        var pile = Make<SeedPileCode>();
        pile.sr = pile.gameObject.AddComponent<SpriteRenderer>();
        pile.seed = Sprites(5);
        pile.seedcode = duck.seedcode;
        Host.Update();
        // Before any seed is taken, the first update shows the last of the five pile sprites.
        Assert.Same(pile.seed[4], pile.sr.sprite);

        // The press is held before the click, so the new seed starts in drag mode and follows the
        // pointer during the fixed updates.
        Host.Press(1200, 450);
        Host.Click(pile.gameObject);
        Assert.Equal(4, Globals.seed);
        Assert.True(duck.seedcode.gameObject.activeSelf && duck.seedcode.drag);
        Host.FixedUpdate(30);
        Assert.Equal(4.8f, duck.seedcode.transform.position.x, 1);
        Host.Release();
        Host.FixedUpdate(60);
        // After release, the seed comes to rest at a y of -4, and the duck has moved right toward
        // it.
        Assert.Equal(-4f, duck.seedcode.transform.position.y);
        Assert.True(duck.transform.position.x > 0.5f);

        Host.Trigger(duck.seedcode.gameObject, duck.gameObject);
        Assert.False(duck.seedcode.gameObject.activeSelf);
        Assert.Contains("seed", duck.anim.triggers);
        // Energy arrives in steps after eating: after 59 fixed updates it is 4, and the 60th
        // brings it to 6.
        Host.FixedUpdate(59);
        Assert.Equal(4, Globals.energyxp);
        Host.FixedUpdate();
        Assert.Equal(6, Globals.energyxp);
    }

    [Fact]
    public void AnEmptyPileGivesNoSeed()
    {
        // With zero seeds, a click must neither decrement the count nor put a seed on screen.
        Globals.seed = 0;
        var pile = Make<SeedPileCode>();
        pile.sr = pile.gameObject.AddComponent<SpriteRenderer>();
        pile.seed = Sprites(5);
        pile.seedcode = Make<SeedCode>(active: false);
        Host.Click(pile.gameObject);
        Assert.Equal(0, Globals.seed);
        Assert.False(pile.seedcode.onscreen);
    }

    [Fact]
    public void GameTwoTheDispenserSellsOneSeedAtATimeAndABlueSeedGivesTenCappedAt1500()
    {
        Globals2.coins = 25;
        Globals2.energyxp = 1480;
        var duck = Duck<MenuDuckCode>();
        duck.ducklife2 = true;
        duck.anim = duck.GetComponent<Animator>();
        duck.seedcode = Make<SeedCode>(active: false);
        duck.blueseedcode = Make<SeedCode>(active: false);
        duck.blueseedcode.blue = true;
        duck.seedcode.duckcode = duck.blueseedcode.duckcode = duck;
        var dispenser = Make<SeedDispenserCode>();
        dispenser.seedcode = duck.blueseedcode;
        dispenser.price = 10;
        dispenser.transform.position = new Vector3(3, 2, 0);
        // Two clicks cost only 10 of the 25 coins, because the second is refused while the first
        // seed is still out; the blue seed appears at the dispenser's x of 3.
        Host.Click(dispenser.gameObject);
        Host.Click(dispenser.gameObject);
        Assert.Equal(15, Globals2.coins);
        Assert.Equal(3f, duck.blueseedcode.transform.position.x);
        Host.Trigger(duck.blueseedcode.gameObject, duck.gameObject);
        // Within 60 fixed updates, the blue seed's awards would take 1480 past 1500, so the cap
        // holds it at 1500; game one's energy stays 0.
        Host.FixedUpdate(60);
        Assert.Equal(1500, Globals2.energyxp);
        Assert.Equal(0, Globals.energyxp);
    }

    [Fact]
    public void TheGameThreeFlagChargesGameThreeCoins()
    {
        Globals3.coins = 2;
        var dispenser = Make<SeedDispenserCode>();
        // dl3 charges game three's coins: 2 coins cannot cover a price of 3, while exactly 3 can
        // and leaves 0.
        dispenser.dl3 = true;
        dispenser.price = 3;
        dispenser.seedcode = Make<SeedCode>(active: false);
        Host.Click(dispenser.gameObject);
        Assert.False(dispenser.seedcode.onscreen);
        Globals3.coins = 3;
        Host.Click(dispenser.gameObject);
        Assert.True(dispenser.seedcode.onscreen);
        Assert.Equal(0, Globals3.coins);
    }

    [Fact]
    public void GameThreeTheDuckOfTheChosenBreedEatsADispensedSeed()
    {
        Globals3.ducktype = 2;
        Globals3.coins = 5;
        var duck = Make<MenuDuckCodeB>("Duck");
        duck.strongduck = Go();
        duck.fastduck = Go();
        duck.flyduck = Go();
        duck.swimduck = Go();
        foreach (var body in new[] { duck.strongduck, duck.fastduck, duck.flyduck, duck.swimduck }) body.AddComponent<Animator>();
        duck.seedcode = Make<SeedCodeB>(active: false);
        duck.blueseedcode = Make<SeedCodeB>(active: false);
        duck.seedcode.duckcode = duck.blueseedcode.duckcode = duck;
        var dispenser = Make<SeedDispenserCodeB>();
        dispenser.seedcode = duck.seedcode;
        dispenser.price = 1;
        // The click also makes the duck use the Animator of the body for duck type 2, the fast
        // one, while the strong body loses its Animator.
        Host.Click(dispenser.gameObject);
        Assert.Same(duck.fastduck.GetComponent<Animator>(), duck.anim);
        Assert.Null(duck.strongduck.GetComponent<Animator>());
        Assert.Equal(4, Globals3.coins);
        Host.Trigger(duck.seedcode.gameObject, duck.gameObject);
        Host.FixedUpdate(60);
        Assert.Equal(6, Globals3.energyxp);
    }

    [Fact]
    public void GameOnesMenuDuckSavesOnOpenAndHopsTowardASeed()
    {
        Globals.coins = 12;
        var duck = Duck<MenuDuckCode2>();
        duck.anim = duck.GetComponent<Animator>();
        duck.seedcode = Make<SeedCode>();
        duck.blueseedcode = Make<SeedCode>();
        duck.seedcode.onscreen = true;
        duck.seedcode.transform.position = new Vector3(4, -4, 0);
        // Over 20 fixed updates, the duck saves coins and hops toward the seed at x 4; the
        // expected x is 19 moves of 0.0555, with an x scale of 1 for a seed on its right.
        Host.FixedUpdate(20);
        Assert.Equal(12, PlayerPrefs.GetInt("coins"));
        Assert.Equal(19 * 0.05555555f, duck.transform.position.x, 3);
        Assert.Equal(1f, duck.transform.localScale.x);
    }
}
