/*
 * Tests the shops and wardrobes of games one and two: buying seeds, hats and colours with coins,
 * locks that follow race progress, the components that name and draw the chosen hat and colour,
 * and game two's arrows that step through unlocked choices. Each test sets statics, builds
 * components with Make, drives them with Host.Click and Host.Update, and then checks texts,
 * sprites, alpha values and statics.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class ShopTests : Scene
{
    /// <summary>
    /// Hat and colour buttons share the public fields id, sr and unknown, set here by reflection.
    /// In the first test, a locked button's renderer shows the unknown sprite.
    /// </summary>
    static T Button<T>(int id) where T : MonoBehaviour
    {
        var button = Make<T>();
        typeof(T).GetField("id").SetValue(button, id);
        typeof(T).GetField("sr").SetValue(button, button.gameObject.AddComponent<SpriteRenderer>());
        typeof(T).GetField("unknown").SetValue(button, new Sprite("unknown"));
        return button;
    }

    [Fact]
    public void GameOneShopSellsSeedsAndDressesTheDuckInWhatAWonRaceUnlocked()
    {
        Globals.coins = 200;
        Globals.completed[4] = true;
        var seeds = Make<HowManySeeds>();
        seeds.tm = Text();
        var blue = Make<HowManySeeds>();
        blue.blue = true;
        blue.tm = Text();
        var coins = Make<HowManyCoins>();
        coins.tm = Text();
        // One plain seed and one blue seed cost 11 in total (200 to 189). Plain seeds read 6
        // because the launch default is 5.
        Host.Click(seeds.gameObject);
        Host.Click(blue.gameObject);
        Host.Update();
        Assert.Equal("Amount Owned: 6", seeds.tm.text);
        Assert.Equal("Amount Owned: 1", blue.tm.text);
        Assert.Equal("Coins: 189", coins.tm.text);

        var bowler = Button<HatBtn>(2);
        var propeller = Button<HatBtn>(3);
        var brown = Button<ColourBtn>(1);
        var orange = Button<ColourBtn>(2);
        Host.Update();
        // With only completed[4] set, hat 2 and colour button 1 are unlocked, while hat 3 and
        // colour button 2 stay locked.
        Assert.True(propeller.locked && orange.locked && !bowler.locked && !brown.locked);
        Assert.Equal("unknown", propeller.sr.sprite.name);
        // Clicks on locked buttons are expected to buy nothing, so coins stay at 189.
        Host.Click(propeller.gameObject);
        Host.Click(orange.gameObject);
        Assert.Equal(189, Globals.coins);
        // The bowler hat and brown cost 150 together (189 to 39). Colour numbers start at 1 for
        // yellow, so colour button 1 sets colour 2.
        Host.Click(bowler.gameObject);
        Host.Click(brown.gameObject);
        Assert.Equal(2, Globals.hat);
        Assert.Equal(2, Globals.colour);
        Assert.Equal(39, Globals.coins);
        // A second click on the hat already bought charges nothing.
        Host.Click(bowler.gameObject);
        Assert.Equal(39, Globals.coins);

        var showColour = Make<ShowColour>();
        showColour.colourtext = Text();
        showColour.sr = showColour.gameObject.AddComponent<SpriteRenderer>();
        showColour.colourimg = Sprites(11);
        var showHat = Make<ShowHat>();
        showHat.hattext = Text();
        showHat.sr = showHat.gameObject.AddComponent<SpriteRenderer>();
        showHat.hatimg = Sprites(6);
        var duckColour = Make<ChangeColour>();
        duckColour.sr = duckColour.gameObject.AddComponent<SpriteRenderer>();
        var duckHat = Make<ChangeHat>();
        duckHat.sr = duckHat.gameObject.AddComponent<SpriteRenderer>();
        duckHat.hats = Sprites(6);
        Host.Update();
        // Colour 2 is named "Hazel\nBrown" and drawn with colourimg[1]. The duck is tinted (0.6,
        // 0.4, 0) and wears hats[2].
        Assert.Equal("Hazel\nBrown", showColour.colourtext.text);
        Assert.Same(showColour.colourimg[1], showColour.sr.sprite);
        Assert.Equal("Bowler\nHat", showHat.hattext.text);
        Assert.Equal(new Color(0.6f, 0.4f, 0, 1), duckColour.sr.color);
        Assert.Same(duckHat.hats[2], duckHat.sr.sprite);

        // The reset buttons bring back colour 1 ("Classic\nYellow") and no hat ("Hatless").
        Host.Click(Make<ResetColour>().gameObject);
        Host.Click(Make<ResetHat>().gameObject);
        Host.Update();
        Assert.Equal("Classic\nYellow", showColour.colourtext.text);
        Assert.Equal("Hatless", showHat.hattext.text);
    }

    [Fact]
    public void PurchasesNeedTheirPriceInCoins()
    {
        Globals.coins = 9;
        var blue = Make<HowManySeeds>();
        blue.blue = true;
        blue.tm = Text();
        var hat = Button<HatBtn>(1);
        var colour = Button<ColourBtn>(1);
        // completed[0] is set before the clicks, so the missing unlock is not what blocks the
        // purchases; 9 coins is short of each price here.
        Globals.completed[0] = true;
        Host.Click(blue.gameObject);
        Host.Click(hat.gameObject);
        Host.Click(colour.gameObject);
        Assert.Equal(9, Globals.coins);
        Assert.Equal(0, Globals.blueseed);
        Assert.Equal(0, Globals.hat);
        Assert.Equal(1, Globals.colour);
        // In French the coin label reads "Pièces".
        G.language = Languages.French;
        var coins = Make<HowManyCoins>();
        coins.tm = Text();
        Host.Update();
        Assert.Equal("Pièces: 9", coins.tm.text);
    }

    [Fact]
    public void GameTwoWardrobeArrowsStepHatAndColourWithinWhatIsUnlocked()
    {
        // With complete at 4, ten clicks on each up arrow stop at colour 5 and hat 2, the highest
        // choices unlocked.
        Globals2.complete = 4;
        var colourUp = Make<ArrowBR>(); colourUp.gameObject.AddComponent<Renderer>();
        var colourDown = Make<ArrowBL>(); colourDown.gameObject.AddComponent<Renderer>();
        var hatUp = Make<ArrowTR>(); hatUp.gameObject.AddComponent<Renderer>();
        var hatDown = Make<ArrowTL>(); hatDown.gameObject.AddComponent<Renderer>();
        var duck = Make<ChangeColour2>();
        duck.gameObject.AddComponent<SpriteRenderer>();
        duck.colours = Sprites(15);
        duck.onupdate = true;
        var hat = Make<ChangeHat2>();
        hat.gameObject.AddComponent<SpriteRenderer>();
        hat.hats = Sprites(8);
        hat.onupdate = true;
        Host.Update();
        // An arrow at the end of its range is drawn at alpha 0.25, otherwise at 1, as the next
        // checks show.
        Assert.Equal(0.25f, colourDown.GetComponent<Renderer>().material.color.a);
        Assert.Equal(0.25f, hatDown.GetComponent<Renderer>().material.color.a);
        for (int i = 0; i < 10; i++) { Host.Click(colourUp.gameObject); Host.Click(hatUp.gameObject); }
        Assert.Equal(5, Globals2.colour);
        Assert.Equal(2, Globals2.hat);
        Host.Update();
        // Colour is counted from 1 and hat from 0, so colour 5 shows colours[4] while hat 2 shows
        // hats[2].
        Assert.Same(duck.colours[4], duck.sr.sprite);
        Assert.Same(hat.hats[2], hat.sr.sprite);
        Assert.Equal(0.25f, colourUp.GetComponent<Renderer>().material.color.a);
        Assert.Equal(1f, colourDown.GetComponent<Renderer>().material.color.a);
        for (int i = 0; i < 10; i++) { Host.Click(colourDown.gameObject); Host.Click(hatDown.gameObject); }
        Assert.Equal(1, Globals2.colour);
        Assert.Equal(0, Globals2.hat);
        // Raising complete to 14 lifts the hat limit to 7, the last of the 8 sprites.
        Globals2.complete = 14;
        for (int i = 0; i < 10; i++) Host.Click(hatUp.gameObject);
        Assert.Equal(7, Globals2.hat);
    }
}
