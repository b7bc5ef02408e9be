/*
 * Checks the menu-side behaviour: the info line's timed visibility, the splash scene change,
 * choosing a language from the system culture, relabelling after a language change, the
 * placeholder shown when no language object exists, and the quit, quality, cursor and link
 * buttons. Each test gets a fresh instance, and SceneTest's constructor resets the host for it.
 * Each test then drives frames with Host.Step or Host.Run and reads back the labels, active flags
 * or engine settings the components changed. A test that changes the UI culture or the console
 * writer puts the old one back, so later tests see the defaults.
 */
using System;
using System.Globalization;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Scene flow, language, labels, menu actions, the info line.</summary>
public class FlowTests : SceneTest
{
    [Fact]
    public void InfoLineHidesAtStartAndShowsEachMessageForOneAndAHalfSeconds()
    {
        var ti = Info();
        Host.Step();
        // Shown returns null for an inactive object, so this proves the first frame hid the info
        // line before any message was set.
        Assert.Null(Shown(ti));
        ti.info.text = "hello";
        ti.Text();
        // 1.4 s is inside the 1.5 s window and 1.6 s is past it, so the hide time is bracketed
        // from both sides.
        Host.Run(1.4f);
        Assert.Equal("hello", Shown(ti));
        Host.Run(0.2f);
        Assert.Null(Shown(ti));
    }

    [Fact]
    public void ASecondMessageStaysItsOwnOneAndAHalfSeconds()
    {
        var ti = Info();
        Host.Step();
        ti.Text();
        Host.Run(1f);
        // The second Text call comes 1 s in. At 2.4 s the line is still active, which could not
        // happen if the first call's 1.5 s timer still decided; at 2.6 s it is gone.
        ti.Text();
        Host.Run(1.4f);
        Assert.True(ti.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.False(ti.gameObject.activeSelf);
    }

    [Fact]
    public void SplashLoadsItsSceneAfterWaitsOfScaledTimeAndOnlyTheLanguageOutlivesIt()
    {
        var lang = Lang(3);
        var splash = Make("splash").AddComponent<LoadScene>();
        splash.waits = 2f;
        splash.SceneID = 1;
        // 1.9 s of the 2 s wait pass first. The five seconds at time scale zero add nothing, so
        // the scene is still index 0. The last 0.2 s at scale one crosses the wait.
        Host.Run(1.9f);
        Time.timeScale = 0f;
        Host.Run(5f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Time.timeScale = 1f;
        Host.Run(0.2f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // Comparing to null checks that the splash component did not survive the scene load, while
        // the "lang"-tagged object is still found.
        Assert.True(splash == null);
        Assert.Same(lang.gameObject, GameObject.FindWithTag("lang"));
    }

    [Fact]
    public void AutoLocalizationPicksTheSystemLanguageItKnowsAndLeavesOthers()
    {
        var saved = CultureInfo.CurrentUICulture;
        try
        {
            // Each pair is a culture and the expected index. The Japanese case expects 4, the
            // value Lang(4) set, so an unknown culture must leave the selection alone.
            foreach (var (culture, expected) in new[] { ("ru-RU", 1), ("es-ES", 5), ("ja-JP", 4) })
            {
                // Each culture gets a fresh host and its own language object, so one case's result
                // cannot carry into the next.
                Host.Reset();
                CultureInfo.CurrentUICulture = new CultureInfo(culture);
                var lang = Lang(4);
                lang.gameObject.AddComponent<AutoLocalization>().MyPlayer = lang;
                Host.Step();
                Assert.Equal(expected, lang.selected);
            }
        }
        finally
        {
            // The finally block restores the culture even if an assert fails, because the culture
            // is process-wide state that other tests would otherwise inherit.
            CultureInfo.CurrentUICulture = saved;
        }
    }

    [Fact]
    public void MenuButtonChangesTheLanguageOfEveryLabelOnTheNextFrame()
    {
        Lang(0);
        var changer = Make("menu").AddComponent<ChangeLang>();
        var russian = ButtonFor(() => changer.ChangeLanguage(1));
        var play = Label<play_text_menu>("play");
        var sensitivity = Label<sensitivity_text>("sensitivity");
        var high = Label<quality_all_txt>("high");
        // The quality label shows the entry at its selected index. The asserts expect "High" in
        // English and "Высокое" after switching to index 1.
        high.selected = 2;
        var presents = Label<PresentLocalization>("presents");
        // Every label is given its TextMeshPro text through info before the first frame, so the
        // first Step can fill it.
        play.info = play.GetComponent<TextMeshProUGUI>();
        sensitivity.info = sensitivity.GetComponent<TextMeshProUGUI>();
        high.info = high.GetComponent<TextMeshProUGUI>();
        presents.info = presents.GetComponent<TextMeshProUGUI>();
        Host.Step();
        Assert.Equal(new[] { "Play", "Sensitivity", "High", "PRESENTS" }, new[] { play.info.text, sensitivity.info.text, high.info.text, presents.info.text });
        // The click only calls ChangeLanguage(1). The labels are read after one more frame, where
        // the Russian texts must appear.
        russian.onClick.Invoke();
        Host.Step();
        Assert.Equal(new[] { "Играть", "Чувствительность", "Высокое", "ПРЕДСТАВЛЯЕТ" }, new[] { play.info.text, sensitivity.info.text, high.info.text, presents.info.text });
    }

    [Fact]
    public void LangPlaceholderActivatesOnlyWhenNoLanguageObjectExists()
    {
        // Both cases run: with no language object the placeholder must turn on, and with one it
        // must stay off.
        foreach (bool withLanguage in new[] { false, true })
        {
            Host.Reset();
            if (withLanguage)
                Lang(0);
            var placeholder = Make("placeholder", active: false);
            var menu = Make("menu", active: false);
            menu.AddComponent<LangPlaceholder>().placeholder = placeholder;
            // No Step follows, so the component must make its decision as the menu object becomes
            // active.
            menu.SetActive(true);
            Assert.Equal(!withLanguage, placeholder.activeSelf);
        }
    }

    [Fact]
    public void MenuButtonsQuitAndSetTheQualityTheCursorStaysFreeAndNoPageOpensOutsideWebGL()
    {
        var menu = Make("menu");
        var quitter = menu.AddComponent<quit>();
        var settings = menu.AddComponent<quality>();
        menu.AddComponent<cursor_holder>();
        // Locking and hiding the cursor first means the frame has something to undo. Otherwise the
        // asserts below would pass on the defaults.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        Host.Step();
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
        ButtonFor(() => settings.SetQuality(2)).onClick.Invoke();
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        // Console output is captured around the link button's click, and the writer is put back
        // before asserting that nothing was printed.
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        ButtonFor(menu.AddComponent<UrlOpener>().btnOne).onClick.Invoke();
        Console.SetOut(console);
        Assert.Equal("", printed.ToString());
        ButtonFor(quitter.QuitGame).onClick.Invoke();
        // The quit button's click must end play, so Application.isPlaying reads false.
        Assert.False(Application.isPlaying);
    }
}
