/*
 * Covers the Intro and Menu scenes and the screens reached from them: the timed intro, which
 * buttons click where, the keys and frame rate the menu sets, sound, links, exit, privacy language
 * and screen scaling. PlayerPrefs set before the first wait act as values saved by an earlier run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void IntroLoadsTheMenuAfterItsTime()
    {
        // The switch to Menu happens between 2.9 and 3 seconds, so other tests wait 3 to reach the
        // menu.
        Do("wait 2.9");
        Assert.Equal("Intro", Scene());
        Do("wait 0.1");
        Assert.Equal("Menu", Scene());
    }

    [Fact]
    public void ButtonsLoadTheirScenesAndOnlyShownOnesClick()
    {
        Do("wait 3");
        // Host.Do returns false for a button that is not shown, so it is called directly here,
        // because Do would fail the test.
        Assert.False(Host.Do("click Start"));
        (string button, string scene)[] trips = { ("Highscore", "Highscore"), ("Instruction", "Instruction"), ("Privacy", "Datenschutz") };
        foreach ((string button, string scene) in trips)
        {
            Do("click " + button);
            Assert.Equal(scene, Scene());
            Do("click Back");
            Assert.Equal("Menu", Scene());
        }
        Do("click Play", "click Start");
        Assert.Equal("Game", Scene());
        // Once a round has started, Back is no longer clickable.
        Assert.False(Host.Do("click Back"));
    }

    [Fact]
    public void MenuCreatesMissingHighscoreKeysAndKeepsExistingOnes()
    {
        PlayerPrefs.SetInt("Highscore", 7);
        Do("wait 3");
        Assert.Equal(7, PlayerPrefs.GetInt("Highscore"));
        Assert.True(PlayerPrefs.HasKey("Fruithighscore"));
        // The -1 default would make this check fail if the key were absent, so passing shows the
        // menu wrote 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Fruithighscore", -1));
        Assert.Equal(25, Application.targetFrameRate);
    }

    [Fact]
    public void SoundButtonSwitchesTheMusicAndTheHitSound()
    {
        Do("wait 3", "click Sound");
        Assert.Equal("SoundOff", GameObject.Find("Sound").GetComponent<Button>().image.sprite.name);
        // Touching the ground gives the player a hit, so its AudioSource plays only while sound is
        // on.
        Do("click Play", "click Start", "touch Player ground");
        Assert.False(GameObject.Find("GameMaster").GetComponent<AudioSource>().isPlaying);
        Assert.False(GameObject.FindWithTag("Player").GetComponent<AudioSource>().isPlaying);
        // The 3.1 second wait lets the round restart, so Back is clickable again.
        Do("wait 3.1", "click Back", "click Sound");
        Assert.Equal("SoundOn", GameObject.Find("Sound").GetComponent<Button>().image.sprite.name);
        Do("click Play", "click Start", "touch Player ground");
        Assert.True(GameObject.Find("GameMaster").GetComponent<AudioSource>().isPlaying);
        Assert.True(GameObject.FindWithTag("Player").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void LinkButtonsOpenTheAddressOfTheirFirstFlag()
    {
        Do("wait 3", "click MoreApps");
        Assert.Equal("OpenURL: https://play.google.com/store/apps/developer?id=BriviLix+Entertainment", Last("OpenURL"));
        URL_Playstore quiz = GameObject.Find("Quiz").GetComponent<URL_Playstore>();
        quiz.HookiURL = true;
        Do("click Quiz");
        Assert.EndsWith("id=com.Brasafen.Hooki", Last("OpenURL"));
        // With both flags off, clicking Quiz opens nothing, so the count of the last opened line
        // stays the same.
        quiz.HookiURL = quiz.QuizURL = false;
        string last = Last("OpenURL");
        int opened = Count(last);
        Do("click Quiz");
        Assert.Equal(opened, Count(last));
        Assert.Equal(last, Last("OpenURL"));
    }

    [Fact]
    public void ExitStopsTheHost()
    {
        Do("wait 3", "click Exit");
        Assert.True(Host.quit);
    }

    [Fact]
    public void PrivacyShowsTheChosenLanguage()
    {
        Do("wait 3", "click Privacy", "click Englisch");
        // Only the chosen language's text object stays active, so Find returns null for the other
        // one, and the ScrollRect scrolls the chosen one.
        Assert.Null(GameObject.Find("TextDeutsch"));
        RectTransform englisch = GameObject.Find("TextEnglisch").GetComponent<RectTransform>();
        Assert.Same(englisch, All<ScrollRect>()[0].content);
        Do("click Deutsch");
        Assert.Null(GameObject.Find("TextEnglisch"));
        Assert.Same(GameObject.Find("TextDeutsch").GetComponent<RectTransform>(), All<ScrollRect>()[0].content);
    }

    [Fact]
    public void LayoutFollowsTheScreenSize()
    {
        Screen.width = 2048;
        Screen.height = 1536;
        Do("wait 3");
        Transform play = GameObject.Find("Play").transform;
        // Layout scales by screen size over 1280 by 800: at 2048 by 1536 that gives 1.6 by 1.92,
        // and Play's offset of 100 becomes 192.
        Assert.Equal(new Vector3(2048 / 1280f, 1536 / 800f, 0), play.localScale);
        Assert.Equal(new Vector3(0, 100 * (1536 / 800f), 0), play.localPosition);
        Do("click Play");
        Assert.Equal(new Vector3(-900, 660, 0), GameObject.Find("Back").transform.localPosition);
    }

    [Fact]
    public void HighscoreScreenShowsTheSavedValues()
    {
        PlayerPrefs.SetInt("Highscore", 4);
        Do("wait 3", "click Highscore");
        Assert.Equal(new[] { "Highscore: 4", "Fruitscore: 0" }, System.Array.ConvertAll(All<Text>(), text => text.text));
    }
}
