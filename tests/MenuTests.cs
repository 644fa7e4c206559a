/*
 * Tests menu navigation. Story controls page through GameObject pages with next, back and skip
 * buttons. Scene and link buttons load levels or open URLs, and the lite flag sends game and
 * challenge buttons to a promo panel. Each story test pairs a control with a back button whose
 * nextbtn points at it, so back clicks step the same page counter that forward clicks advance.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class MenuTests : Scene
{
    /// <summary>A story with every page, skip and back button it names.</summary>
    static T Pages<T>() where T : MonoBehaviour
    {
        var story = Make<T>();
        // Every public GameObject field of T gets a new active object, so no page or button field
        // is left null, whatever the story's page count.
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(GameObject)) field.SetValue(story, Go());
        return story;
    }

    [Fact]
    public void ANewPlayerSeesTheStoryFirstAndItsPagesStepToTheMenu()
    {
        var start = Make<ClickToStart>();
        // With no saved XP, the player goes to the story; a swimming XP of 1 is enough to go to
        // the menu instead.
        Host.Click(start.gameObject);
        Assert.Equal("Story", LastLevel);
        Globals.swimxp = 1;
        Host.Click(Make<ClickToStart>().gameObject);
        Assert.Equal("Menu", LastLevel);

        var story = Pages<StoryControl>();
        var back = Make<BackStory>();
        back.nextbtn = story;
        Host.Update();
        // The first page shows skip and hides back; on later pages back shows and skip hides.
        Assert.True(story.s1.activeSelf && story.skip.activeSelf && !story.back.activeSelf && !story.s2.activeSelf);
        // Four forward clicks and one back leave page 4; two more forward clicks pass page 5 and
        // load the menu.
        for (int i = 0; i < 4; i++) Host.Click(story.gameObject);
        Host.Click(back.gameObject);
        Host.Update();
        Assert.True(story.s4.activeSelf && !story.s5.activeSelf && !story.s1.activeSelf && story.back.activeSelf && !story.skip.activeSelf);
        Host.Click(story.gameObject);
        Host.Click(story.gameObject);
        Assert.Equal("Menu", LastLevel);
    }

    [Fact]
    public void GameTwosStoriesTurnOnTheMusicAndEndInItsMenu()
    {
        Globals2.music = false;
        var story = Pages<StoryControl2>();
        var back = Make<BackStoryb>();
        back.nextbtn = story;
        Host.Update();
        // Game two's story turns the music on during its first update.
        Assert.True(Globals2.music);
        // Forward and then back returns the counter to 1, and three more forward clicks reach
        // Menu2.
        Host.Click(story.gameObject);
        Host.Click(back.gameObject);
        Assert.Equal(1, story.story);
        Host.Click(story.gameObject);
        Host.Click(story.gameObject);
        Host.Click(story.gameObject);
        Assert.Equal("Menu2", LastLevel);
    }

    [Fact]
    public void TheFinalStoryStepsForwardBackAndOutToGameTwosMenu()
    {
        Globals2.music = false;
        var story = Pages<FinalStoryControl2>();
        var back = Make<BackStory2>();
        back.nextbtn = story;
        Host.Update();
        Assert.True(story.s1.activeSelf && story.skip.activeSelf && !story.back.activeSelf);
        Host.Click(story.gameObject);
        Host.Click(story.gameObject);
        Host.Update();
        Assert.True(story.s3.activeSelf && !story.s1.activeSelf && story.back.activeSelf && !story.skip.activeSelf);
        Host.Click(back.gameObject);
        Host.Update();
        Assert.True(story.s2.activeSelf && !story.s3.activeSelf);
        // From page 2, one click reaches page 3 without loading; the next one leaves for Menu2 and
        // turns the music off.
        Host.Click(story.gameObject);
        Assert.Empty(Host.levelsLoaded);
        Host.Click(story.gameObject);
        Assert.Equal("Menu2", LastLevel);
        Assert.False(Globals2.music);
    }

    [Fact]
    public void TheRoundupStepsBackAndLeavesForTheRetroMenuInTheLiteBuild()
    {
        var roundup = Make<RoundupControl>();
        roundup.s1 = Go(); roundup.s2 = Go(); roundup.back = Go();
        var back = Make<BackRoundup>();
        back.nextbtn = roundup;
        // The roundup has two pages: one click shows page 2 and the back button, back restores
        // page 1, and two clicks from there load RetroMenu.
        Host.Click(roundup.gameObject);
        Host.Update();
        Assert.True(roundup.s2.activeSelf && roundup.back.activeSelf && !roundup.s1.activeSelf);
        Host.Click(back.gameObject);
        Host.Update();
        Assert.True(roundup.s1.activeSelf && !roundup.back.activeSelf);
        Host.Click(roundup.gameObject);
        Host.Click(roundup.gameObject);
        Assert.Equal("RetroMenu", LastLevel);
    }

    [Fact]
    public void ChangeStorySwapsPages()
    {
        var change = Make<ChangeStory>();
        change.storyToHide = Go();
        change.storyToShow = Go(active: false);
        Host.Click(change.gameObject);
        Assert.True(!change.storyToHide.activeSelf && change.storyToShow.activeSelf);
    }

    static MenuSwitch Switch()
    {
        var menu = Make<MenuSwitch>();
        menu.menu = Go();
        menu.promo = Go(active: false);
        menu.challenges = Go(active: false);
        return menu;
    }

    [Fact]
    public void TheLiteBuildShowsThePromoWhenAGameOrChallengeButtonIsClicked()
    {
        var menu = Switch();
        var game = Make<GameButton>();
        game.menuObject = menu;
        game.sceneName = "Menu2";
        var challenge = Make<ChallengeButton>();
        challenge.menuObject = menu;
        // Clicks are ignored through the first 280 updates; after one more update, the game button
        // shows the promo instead of loading Menu2.
        Host.Update(280);
        Host.Click(game.gameObject);
        Host.Click(challenge.gameObject);
        Assert.False(menu.promo.activeSelf);
        Host.Update();
        Host.Click(game.gameObject);
        Assert.True(menu.promo.activeSelf && !menu.menu.activeSelf);
        Assert.Empty(Host.levelsLoaded);

        var full = Switch();
        challenge.menuObject = full;
        // With the lite flag off, the challenge button opens the challenges panel and the game
        // button loads its scene.
        G.lite = false;
        Host.Click(challenge.gameObject);
        Assert.True(full.challenges.activeSelf && !full.promo.activeSelf && !full.menu.activeSelf);
        Host.Click(game.gameObject);
        Assert.Equal("Menu2", LastLevel);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndSwapPanels()
    {
        var scene = Make<ClickToScene>();
        scene.sceneName = "Shop";
        Host.Click(scene.gameObject);
        Assert.Equal("Shop", LastLevel);
        Host.Click(Make<ClickToChallengeMenu>().gameObject);
        Assert.Equal("RetroMenu", LastLevel);

        var show = Make<ClickToShow>();
        show.thingToHide = Go();
        show.thingToShow = Go(active: false);
        Host.Click(show.gameObject);
        Assert.True(show.thingToShow.activeSelf && !show.thingToHide.activeSelf);
        var back = Make<BackToRaceMenu>();
        back.menu1 = show.thingToHide;
        back.menu2 = show.thingToShow;
        // BackToRaceMenu undoes the swap, showing menu1 and hiding menu2.
        Host.Click(back.gameObject);
        Assert.True(back.menu1.activeSelf && !back.menu2.activeSelf);

        var delay = Make<ChangeSceneAfterDelay>();
        delay.delay = 3;
        delay.sceneName = "Title";
        // A delay of 3 still holds after three updates; the fourth update loads Title, which
        // Application.loadedLevelName then reports.
        Host.Update(3);
        Assert.Equal("RetroMenu", LastLevel);
        Host.Update();
        Assert.Equal("Title", LastLevel);
        Assert.Equal("Title", Application.loadedLevelName);
    }

    [Fact]
    public void GameThreesLeagueButtonsPickTheLeagueTitleAndScenes()
    {
        var race = Make<GoToRaceMenu>();
        // Professional maps to league 3 and advanced to league 2; each button stores its league
        // and loads that league's menu.
        race.league = leagues.professional;
        Host.Click(race.gameObject);
        Assert.Equal(3, Globals3.currentleague);
        Assert.Equal("RaceMenu3", LastLevel);
        var training = Make<GoToTrainingMenu>();
        training.league = leagues.advanced;
        Host.Click(training.gameObject);
        Assert.Equal(2, Globals3.currentleague);
        Assert.Equal("TrainingMenu3", LastLevel);

        var title = Make<ChangeTrainingTitle>();
        title.title = Make<DynamicText>();
        title.title.gameObject.AddComponent<TextMesh>();
        title.running = Make<ClickToScene>(); title.swimming = Make<ClickToScene>(); title.flying = Make<ClickToScene>(); title.climbing = Make<ClickToScene>();
        G.language = Languages.French;
        // With league 2 set by the training button, the title is shown in French, and the training
        // buttons and ClickToMenu3 point at that league's scenes ending in b.
        Host.Update();
        Assert.Equal("ENTRAÎNEMENT AVANCÉE", title.title.GetComponent<TextMesh>().text);
        Assert.Equal("SwimmingTraining3b", title.swimming.sceneName);
        Assert.Equal("ClimbingTraining3b", title.climbing.sceneName);
        Host.Click(Make<ClickToMenu3>().gameObject);
        Assert.Equal("Menu3b", LastLevel);
    }

    /// <summary>
    /// The first two buttons open the platform's own store page and social page. On the desktop
    /// player, the six buttons open five URLs, one fewer than on mobile, and the plain URL button's
    /// url is always the last one opened.
    /// </summary>
    [Theory]
    [InlineData(RuntimePlatform.IPhonePlayer, "itms-apps://itunes.apple.com/app/idIOS_APP_ID_B", "fb://profile/FACEBOOK_PAGE_ID")]
    [InlineData(RuntimePlatform.Android, "market://details?id=com.studio.ducklife", "fb://profile/FACEBOOK_PAGE_ID")]
    [InlineData(RuntimePlatform.WindowsPlayer, "http://m.studio.example/duck_life.html", "http://www.facebook.com/ducklifeapp")]
    public void LinkButtonsOpenTheStoreOrPageOfThePlatform(RuntimePlatform platform, string game, string facebook)
    {
        Host.SetPlatform(platform);
        Host.Click(Make<ClickToDuckLife>().gameObject);
        Host.Click(Make<ClickToFacebook>().gameObject);
        Host.Click(Make<ClickToRetroPack>().gameObject);
        Host.Click(Make<ClickToTreasureHunt>().gameObject);
        Host.Click(Make<ClickToAppPage>().gameObject);
        var url = Make<ClickToURL>();
        url.url = "http://example.org/";
        Host.Click(url.gameObject);
        Assert.Equal(game, Host.urlsOpened[0]);
        Assert.Equal(facebook, Host.urlsOpened[1]);
        Assert.Equal(platform == RuntimePlatform.WindowsPlayer ? 5 : 6, Host.urlsOpened.Count);
        Assert.Equal("http://example.org/", Host.urlsOpened[Host.urlsOpened.Count - 1]);
    }
}
