/*
 * Tests small scene helpers: a timed tap-to-score minigame, layout components that read screen
 * size and platform, hover feedback on buttons, and decorations and menu ducks that move and wrap
 * at the screen edges. Each test builds only the objects its components reference, then runs
 * updates or fixed updates.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class HelperTests : Scene
{
    [Fact]
    public void TapAFlyingDuckToScoreBeforeTheTimeRunsOut()
    {
        var score = Make<DomoScore>();
        // DomoScore's three text fields are filled by name through reflection, each with a
        // DynamicText that carries a TextMesh.
        foreach (var field in new[] { "finalscoretxt", "scoretxt", "timetxt" })
        {
            var text = Make<DynamicText>();
            text.gameObject.AddComponent<TextMesh>();
            typeof(DomoScore).GetField(field).SetValue(score, text);
        }
        score.thingToHide = Go();
        score.thingToShow = Go(active: false);
        var duck = Make<DomoShootout>();
        duck.gameObject.AddComponent<Collider2D>();
        duck.explosionanim = Make<Animator>();
        duck.domo = Go();
        duck.scorekeeper = score;
        Host.Update(40);
        Assert.InRange(duck.transform.position.x, -7f, 6f);
        // Both taps count toward a score of 2, and the explosion hides the target and disables its
        // collider for at least 8 updates.
        Host.Click(duck.gameObject);
        Host.Click(duck.gameObject);
        Host.Update(8);
        Assert.False(duck.domo.activeSelf || duck.GetComponent<Collider2D>().enabled);
        // Another 37 updates bring the target back at y -6.5 with its collider on; by then the
        // timer reads 0:29.
        Host.Update(37);
        Assert.True(duck.domo.activeSelf && duck.GetComponent<Collider2D>().enabled);
        Assert.Equal(-6.5f, duck.transform.position.y);
        Assert.Contains("explode", duck.explosionanim.triggers);
        Assert.Equal("2", score.scoretxt.GetComponent<TextMesh>().text);
        Assert.Equal("0:29", score.timetxt.GetComponent<TextMesh>().text);

        // DomoCode differs: after the explosion, its collider becomes a trigger and the object is
        // destroyed instead of reset.
        var domo = Make<DomoCode>();
        domo.gameObject.AddComponent<Collider2D>();
        domo.explosionanim = Make<Animator>();
        domo.domo = Go();
        Host.Click(domo.gameObject);
        Host.Update(4);
        Assert.False(domo.domo.activeSelf);
        Assert.True(domo.GetComponent<Collider2D>().isTrigger);
        Host.Update(37);
        Assert.True(domo.gameObject.destroyed());

        // Running out the clock hides the play panel and shows the final score.
        Host.Update(1800);
        Assert.True(score.thingToShow.activeSelf && !score.thingToHide.activeSelf);
        Assert.Equal("SCORE: 2", score.finalscoretxt.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void ScreenHelpersFitTheLayoutToTheScreenAndPlatform()
    {
        // A 1200 by 900 screen is a 4:3 ratio, which the fixer applies as an x scale of 4/3 and
        // divides its x by, so 4 becomes 3.
        Host.SetScreen(1200, 900);
        var left = Make<AlignToSide>();
        left.side = sides.left;
        left.offset = 1;
        var right = Make<AlignToSide>();
        right.side = sides.right;
        var fixer = Make<GUIRatioFixer>();
        fixer.transform.position = new Vector3(4, 0, 0);
        var cam = Go();
        cam.transform.position = new Vector3(7, 3, 0);
        var follow = Make<GUIFollowCam>();
        follow.cam = cam.transform;
        var image = Make<ChangeImageForMobile>();
        image.gameObject.AddComponent<SpriteRenderer>();
        image.mobileImage = new Sprite("mobile");
        var desktopObject = Make<ChangeObjectForMobile>();
        desktopObject.mobileObject = Go(active: false);
        Host.Update();
        fixer.Main();
        Assert.Equal(-6.2f, left.transform.localPosition.x, 3);
        Assert.Equal(7.2f, right.transform.localPosition.x, 3);
        Assert.Equal(4 / 3f, fixer.transform.localScale.x, 3);
        Assert.Equal(3f, fixer.transform.position.x, 3);
        // GUIFollowCam copies only the camera's x; the camera's y of 3 is not followed.
        Assert.Equal(new Vector3(7, 0, 0), follow.transform.position);
        Assert.Equal("mobile", image.GetComponent<SpriteRenderer>().sprite.name);
        // With no platform set, both mobile swaps apply: the sprite changes, and the object is
        // hidden while its mobile counterpart is shown.
        Assert.True(desktopObject.mobileObject.activeSelf && !desktopObject.gameObject.activeSelf);
    }

    [Fact]
    public void ButtonsReactToHoverOnlyOnDesktop()
    {
        var tilt = Make<Button>();
        var dim = Make<Button2>();
        dim.gameObject.AddComponent<Renderer>();
        // With the desktop flag off, hover does nothing; once it is on, hover tilts the first
        // button to 2 degrees and halves the second's alpha, and exit restores both.
        Host.Send(tilt.gameObject, "OnMouseOver");
        Assert.Equal(0f, tilt.transform.eulerAngles.z);
        G.desktop = true;
        Host.Send(tilt.gameObject, "OnMouseOver");
        Host.Send(dim.gameObject, "OnMouseOver");
        Assert.Equal(2f, tilt.transform.eulerAngles.z);
        Assert.Equal(0.5f, dim.GetComponent<Renderer>().material.color.a);
        Host.Send(tilt.gameObject, "OnMouseExit");
        Host.Send(dim.gameObject, "OnMouseExit");
        Assert.Equal(0f, tilt.transform.eulerAngles.z);
        Assert.Equal(1f, dim.GetComponent<Renderer>().material.color.a);
    }

    [Fact]
    public void DecorationsMoveAndLoop()
    {
        var straight = Make<KeepStraight>();
        straight.transform.eulerAngles = new Vector3(0, 0, 30);
        var confetti = Make<Confetti>();
        confetti.gameObject.AddComponent<SpriteRenderer>();
        var detail = Make<DetailCode>();
        detail.sprites = new[] { Go(), Go(), Go() };
        detail.currentType = 2;
        var cloud = Make<MenuCloud>();
        // The cloud starts just inside the left edge, so one update carries it past -12 and wraps
        // it to about 12.
        cloud.transform.position = new Vector3(-11.995f, 0, 0);
        Host.Update();
        Assert.Equal(0f, straight.transform.eulerAngles.z);
        Assert.True(detail.sprites[2].activeSelf && !detail.sprites[0].activeSelf);
        // DetailCode follows currentType on each update, showing only the matching sprite.
        detail.currentType = 0;
        Host.Update();
        Assert.True(detail.sprites[0].activeSelf && !detail.sprites[2].activeSelf);
        Assert.InRange(cloud.transform.position.x, 11.9f, 12f);
        Host.Update(200);
        Assert.InRange(confetti.transform.position.y, -5.2f, 5.2f);
        Assert.InRange(confetti.transform.localScale.x, 0.5f, 1f);
    }

    [Fact]
    public void TitleAndMenuDucksHopAcrossAndWrap()
    {
        var title = Make<TitleDuckCode>();
        title.anim = title.gameObject.AddComponent<Animator>();
        title.hat = Make<SpriteRenderer>();
        title.body = Make<SpriteRenderer>();
        title.hats = Sprites(3);
        title.bodies = Sprites(3);
        // Starting near the right edge, the title duck hops past it within 30 fixed updates and
        // wraps to the left half.
        title.transform.position = new Vector3(9.9f, 0, 0);
        Host.FixedUpdate(30);
        Assert.InRange(title.transform.position.x, -12f, 0f);
        Assert.Contains("hop", title.anim.triggers);
        Assert.NotSame(title.hats[2], title.hat.sprite);

        var menu = Make<MenuDuckCodeD>();
        menu.swimduck = Make<Animator>().gameObject;
        menu.transform.position = new Vector3(5.5f, 0, 0);
        Host.FixedUpdate(2000);
        Assert.InRange(menu.transform.position.x, -6.1f, 6.1f);
        Assert.Contains("hop", menu.anim.triggers);
    }
}
