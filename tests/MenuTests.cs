/*
 * Tests the menu, pause and music scripts by building their objects by hand, filling their public
 * fields and running one frame before each click or check. Button clicks are invoked directly
 * through onClick, and the tests then assert on the active scene, audio playback, active flags and
 * positions. Each test begins from the engine and static state that the GameTest constructor
 * resets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Theory]
    [InlineData(typeof(BackToM), "Star")]
    [InlineData(typeof(ChooseGame), "ChooseGame")]
    [InlineData(typeof(GoTOGame1), "Game1")]
    [InlineData(typeof(GoTOGame2), "Game2Choose")]
    [InlineData(typeof(GoTOGame21), "Game21")]
    [InlineData(typeof(GoTOGame22), "Game22")]
    [InlineData(typeof(GoTOGame4), "Game4")]
    [InlineData(typeof(ReStar), "Game1")]
    [InlineData(typeof(GoTOSetting), "Setting")]
    public void MenuButtonPlaysItsSoundAndOpensItsScene(System.Type script, string scene)
    {
        var button = Make("Button");
        button.AddComponent<Button>();
        var play = Make("Click").AddComponent<AudioSource>();
        var kept = Make("Kept");
        UnityEngine.Object.DontDestroyOnLoad(kept);
        // The script arrives as a Type, so it is added through reflection. Every listed script has
        // a play field, but only some have Object, so the null-conditional skips the rest.
        var component = Add(button, script);
        script.GetField("play").SetValue(component, play);
        script.GetField("Object")?.SetValue(component, kept);
        // One frame runs the new components before the click.
        Engine.Frame(Step);

        button.GetComponent<Button>().onClick.Invoke();
        Assert.True(play.isPlaying);
        // The scene change is checked only after one more frame.
        Engine.Frame(Step);

        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        // Unity's overloaded == reports destroyed objects as null, so this confirms the old
        // scene's objects are gone.
        Assert.True(button == null && play == null);
        // The DontDestroyOnLoad object survives every button except GoTOSetting, which destroys
        // it.
        Assert.Equal(script == typeof(GoTOSetting), kept == null);
    }

    [Fact]
    public void SetPausesTheHeadAndBacktoGameResumesIt()
    {
        Snake(5, 3);
        // The cursor sits ten units right of the head, so after a frame the head's x velocity is
        // 10.
        PointAt(15, 3);
        var set = Button<Set>("SetButton");
        var resume = Button<BacktoGame>("BackToGame");
        // The panel waits at x = -70. Pausing moves it onto the head at (5, 3), and resuming
        // returns it to (-70, 0, 0).
        set.set = resume.Set = Make("Panel", -70);
        set.Camera = GameObject.Find("Main Camera");
        set.Head = resume.Snake = head;
        set.BackToGame = resume.gameObject;
        set.BackToMain = resume.BackToMain = Make("BackToMain");
        set.ReStart = resume.ReStar = Make("ReStart");
        resume.SetButtom = set.gameObject;
        resume.play = set.gameObject.AddComponent<AudioSource>();
        // The resume-side buttons start hidden and are shown only while paused.
        resume.gameObject.active = set.BackToMain.active = set.ReStart.active = false;
        Engine.Frame(Step);
        var velocity = head.GetComponent<Rigidbody2D>();
        Assert.Equal(10, velocity.velocity.x, 3);

        set.GetComponent<Button>().onClick.Invoke();
        Engine.Frame(Step);
        Assert.False(head.GetComponent<HeadMove>().enabled);
        Assert.Equal(0, velocity.velocity.x);
        Assert.Equal(new Vector3(5, 3, 0), set.set.transform.position);
        Assert.False(set.gameObject.active);
        Assert.True(resume.gameObject.active && set.BackToMain.active && set.ReStart.active);

        resume.GetComponent<Button>().onClick.Invoke();
        // The sound and button swap happen on the click itself, with no frame in between.
        Assert.True(resume.play.isPlaying && set.gameObject.active);
        Assert.False(resume.gameObject.active || set.BackToMain.active || set.ReStart.active);
        Assert.Equal(new Vector3(-70, 0, 0), set.set.transform.position);
        Assert.True(head.GetComponent<HeadMove>().enabled);
    }

    [Fact]
    public void VolumeSliderSetsTheMusicVolume()
    {
        var music = Make("Music").AddComponent<Music>();
        music.asound = music.gameObject.AddComponent<AudioSource>();
        music.sd = Make("Slider").AddComponent<Slider>();
        Engine.Frame(Step);
        // Changing the slider sets the volume at once, with no extra frame.
        music.sd.value = 0.3f;
        Assert.Equal(0.3f, music.asound.volume);
    }

    [Fact]
    public void BackgroundMusicKeepsOneCopyAcrossScenes()
    {
        var saved = Make("Saved");
        saved.AddComponent<Save>();
        var first = Make("NbSave").AddComponent<NbSave>();
        first.MusicBk = Make("MusicBk");
        Engine.Frame(Step);
        var clone = GameObject.Find("clone");
        // The first NbSave leaves a copy named "clone" and destroys its own MusicBk.
        Assert.True(clone != null && first.MusicBk == null);

        SceneManager.LoadScene("Star");
        Engine.Frame(Step);
        var again = Make("NbSave").AddComponent<NbSave>();
        again.MusicBk = Make("MusicBk");
        Engine.Frame(Step);
        SceneManager.LoadScene("Setting");
        Engine.Frame(Step);
        // A later NbSave destroys its MusicBk instead of cloning again, so one copy persists
        // across both loads.
        Assert.True(again.MusicBk == null && clone != null && saved != null);
        clone.SetActive(false);
        // Find skips inactive objects.
        Assert.True(GameObject.Find("clone") == null);

        var alive = Make("Musicalive").AddComponent<Musicalive>();
        alive.Music = Make("Music");
        Engine.Frame(Step);
        Assert.True(alive.Music != null);
        // Once an object named "Have" exists, Musicalive destroys its Music on the next frame.
        Make("Have");
        Engine.Frame(Step);
        Assert.True(alive.Music == null);
    }
}
