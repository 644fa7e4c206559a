/*
 * Drives the music objects of the three games frame by frame and checks what survives. A changer
 * with a track number either outlives a scene load, destroys itself as a duplicate, or replaces
 * the running one. The music buttons turn each game's on flag off and on separately. Each test
 * builds objects with Make, sets their public fields, runs frames with Host.Update, and then
 * asserts on the static globals and on which game objects were destroyed.
 */
using UnityEngine;
using UnityHost;
using Xunit;

public class MusicTests : Scene
{
    /// <summary>
    /// Sets the track number before any frame runs, so the next Host.Update is the first chance the
    /// changer has to act on it.
    /// </summary>
    static MusicChanger Track(int music)
    {
        var changer = Make<MusicChanger>();
        changer.whatmusic = music;
        return changer;
    }

    [Fact]
    public void OneTrackLivesOnAcrossSceneLoadsAndANewTrackReplacesIt()
    {
        var track = Track(2);
        Host.Update();
        Assert.Equal(2, Globals.currentmusic);
        Application.LoadLevel("Menu");
        Host.Update();
        Assert.False(track.gameObject.destroyed());
        // A second changer for the same track 2 is expected to destroy itself while the first one
        // survives.
        var again = Track(2);
        Host.Update();
        Assert.True(again.gameObject.destroyed());
        Assert.False(track.gameObject.destroyed());
        // A different track replaces the running one: after two frames the old changer is gone and
        // track 3 is current.
        Track(3);
        Host.Update(2);
        Assert.True(track.gameObject.destroyed());
        Assert.Equal(3, Globals.currentmusic);
        Make<MenuMusicChanger>();
        Host.Update();
        Assert.True(Track(1).gameObject.activeSelf);
        Host.Update();
        Assert.Equal(1, Globals.currentmusic);
        // With music switched off, a new changer is expected to destroy itself rather than start
        // track 4.
        Globals.music = false;
        var silent = Track(4);
        Host.Update();
        Assert.True(silent.gameObject.destroyed());
    }

    [Fact]
    public void GamesTwoAndThreeKeepTheirOwnTracks()
    {
        // In game two, of two changers made in the same frame, the one with track 1 is destroyed
        // and track 2 ends up current.
        Make<MenuMusicChanger2>();
        Host.Update();
        var two = Make<MusicChanger2>();
        two.whatmusic = 1;
        var other = Make<MusicChanger2>();
        other.whatmusic = 2;
        Host.Update();
        Assert.True(two.gameObject.destroyed());
        Assert.Equal(2, Globals2.currentmusic);

        var menu = Make<MenuMusicChanger3>();
        // The game-three menu changer gets its audio source before its first update; with
        // Globals3.music off, that menumusic source is later expected to be disabled.
        menu.gameObject.AddComponent<AudioSource>();
        Host.Update();
        var three = Make<MusicChanger3>();
        three.whatmusic = musictypes.AmateurMenu;
        Host.Update();
        Assert.False(three.gameObject.destroyed());
        Assert.Equal(musictypes.AmateurMenu, Globals3.currentmusic);
        Globals3.music = false;
        var quiet = Make<MenuMusicChanger3>();
        quiet.gameObject.AddComponent<AudioSource>();
        Host.Update();
        Assert.False(quiet.menumusic.enabled);
    }

    [Fact]
    public void MusicButtonsTurnEachGamesMusicOnAndOff()
    {
        var one = Make<MusicBtn>();
        one.sr = one.gameObject.AddComponent<SpriteRenderer>();
        var two = Make<MusicBtn2>();
        two.sr = two.gameObject.AddComponent<SpriteRenderer>();
        var three = Make<MusicBtn3>();
        three.gameObject.AddComponent<SpriteRenderer>();
        // dynamic lets one loop set the same-named on, off and menumusic fields on three unrelated
        // button types.
        foreach (dynamic button in new MonoBehaviour[] { one, two, three })
        {
            button.on = new Sprite("on");
            button.off = new Sprite("off");
            button.menumusic = Make<AudioSource>();
        }
        Host.Update();
        Assert.Equal("on", one.sr.sprite.name);
        // Only buttons one and three are clicked, and game two's flag is expected to stay on, so
        // each button touches only its own game's globals.
        Host.Click(one.gameObject);
        Host.Click(three.gameObject);
        Host.Update();
        Assert.False(Globals.music || Globals3.music);
        Assert.True(Globals2.music);
        Assert.Equal("off", one.sr.sprite.name);
        Assert.False(one.menumusic.enabled);
        Assert.True(two.menumusic.enabled);
        Assert.Equal("off", three.GetComponent<SpriteRenderer>().sprite.name);
        // A second click on button one turns its menu music source back on.
        Host.Click(one.gameObject);
        Host.Update();
        Assert.True(one.menumusic.enabled);
    }
}
