/*
 * Each test gets a new GameTests object, whose constructor resets the static state the tests
 * share: the prefs file, the volume, the console writer and the host's scene list. Tests then feed
 * lines to Program.Frame and check visibility flags, Button.interactable and the captured console
 * output. Objects are looked up by name, and Build names each one after its script type or
 * GameObject field.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the game through the example host as a user does: start, then one frame a typed line.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Captures both Debug.Log lines from the stubs and the scene summary Frame prints after every
    /// frame.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Removes prefs written by an earlier test, such as SelectedModeIndex or MusicStatus.
        File.Delete(PlayerPrefs.path);
        // Volume is a static field that a test may leave at 0 or 0.5, so it is restored here.
        AudioListener.volume = 1f;
        Console.SetOut(output);
        // Start clears the scene and quit flag, then builds _ads_manager and scene 1, so every
        // test begins at the main menu.
        Program.Start();
    }

    static GameObject Find(string name)
    {
        // Returns null when no object has that name, so On would throw rather than report false.
        return Program.scene.Find(o => o.name == name);
    }

    static bool[] On(params string[] names)
    {
        // Results keep the order of the names, which lets the assertions compare whole arrays.
        return names.Select(n => Find(n).activeSelf).ToArray();
    }

    // Plays one frame a line and returns what was written during them.
    string Play(params string[] lines)
    {
        // Clearing first means the returned text covers only these lines' frames.
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
        {
            Program.Frame(line);
        }
        return output.ToString();
    }

    [Fact]
    public void MenuSettingsOpenCloseAndEscapeClosesThemFirst()
    {
        Play("Setting");
        Assert.True(Find("settingsPanel").activeSelf);
        Play("SettingOk");
        Assert.False(Find("settingsPanel").activeSelf);
        // With both the quit prompt and settings open, one Escape hides only settings.
        Play("Exit", "Setting", "Escape");
        Assert.Equal(new[] { false, true }, On("settingsPanel", "exitPanel"));
    }

    [Fact]
    public void MenuQuitPromptOpensWithAdsClosesAndQuits()
    {
        string said = Play("Exit");
        Assert.True(Find("exitPanel").activeSelf);
        Assert.Contains("AdMob banner at TopRight", said);
        Assert.Contains("Unity Ads video ad", said);
        Play("Escape");
        Assert.False(Find("exitPanel").activeSelf);
        Assert.Contains("Unity Ads video ad", Play("Escape"));
        Assert.True(Find("exitPanel").activeSelf);
        Play("No");
        Assert.False(Find("exitPanel").activeSelf);

        // Main stops reading once "Yes" sets Application.quit, so the "Setting" line is never
        // played and settings stay hidden.
        Console.SetIn(new StringReader("Yes\nSetting\n"));
        Program.Main();
        Assert.Contains("the game quits", output.ToString());
        Assert.False(Find("settingsPanel").activeSelf);
    }

    [Fact]
    public void MenuMoreAndShareOpenTheirStorePages()
    {
        string said = Play("More", "Share");
        Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", said);
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.trafficracer.streetracing", said);
    }

    [Fact]
    public void ModesStartSetsVolumeOnlyForOnOrOffAndShowsAds()
    {
        // The file is written before "load 2", so the modes scene's scripts see this value when
        // they run.
        File.WriteAllText(PlayerPrefs.path, "MusicStatus=OFF\n");
        string said = Play("load 2");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Contains("AdMob banner at TopRight", said);
        Assert.Contains("AdMob interstitial", said);
        File.WriteAllText(PlayerPrefs.path, "MusicStatus=ON\n");
        Play("load 2");
        Assert.Equal(1f, AudioListener.volume);
        AudioListener.volume = 0.5f;
        // Lower-case "on" leaves 0.5 in place, so only the exact strings ON and OFF change the
        // volume.
        File.WriteAllText(PlayerPrefs.path, "MusicStatus=on\n");
        Play("load 2");
        Assert.Equal(0.5f, AudioListener.volume);
    }

    [Fact]
    public void ModeClickMarksOnlyThatModeEnablesNextAndSelectModeIsStored()
    {
        string[] modes = { "oneWaySelected", "twoWaySelected", "timeAttackSelected", "bombSelected" };
        Play("load 2");
        // Load puts a Button with interactable false on Next_btn before the scripts run.
        Assert.False(Find("Next_btn").GetComponent<Button>().interactable);
        Play("twoWayClicked");
        Assert.True(Find("Next_btn").GetComponent<Button>().interactable);
        Assert.Equal(new[] { false, true, false, false }, On(modes));
        Play("bombClicked");
        Assert.Equal(new[] { false, false, false, true }, On(modes));
        Play("SelectMode 3");
        // SetInt rewrites the whole file as key=value lines, so the stored index appears as its
        // own line.
        Assert.Contains("SelectedModeIndex=3", File.ReadAllLines(PlayerPrefs.path));
    }

    [Fact]
    public void WeatherClickMarksOnlyThatWeatherAndShowsStageNext()
    {
        Play("load 2", "onClickrainy", "onClickSunny");
        Assert.Equal(new[] { true, false, false, true }, On("sunnySelected", "nightSelected", "rainySelected", "stageNextBtn"));
    }

    [Fact]
    public void ModesEscapeLoadsTheMenuWithAds()
    {
        Play("load 2");
        string said = Play("Escape");
        // _ads_manager is still found because DontDestroyOnLoad marked it kept, and Load's
        // RemoveAll spares kept objects.
        Assert.NotNull(Find("menuManager"));
        Assert.NotNull(Find("_ads_manager"));
        Assert.Contains("Unity Ads video ad", said);
    }

    [Fact]
    public void ShopPanelMarksOnlyOneOfferAndCloseReloadsModes()
    {
        Play("load 2", "panelinapp", "inapp2", "inapp4");
        Assert.True(Find("inapppanel").activeSelf);
        Assert.Equal(new[] { false, false, false, true, false }, On("inappbut1", "inappbut2", "inappbut3", "inappbut4", "inappbut5"));
        Assert.Equal(new[] { false, false, false, true, false }, On("inappbutton1", "inappbutton2", "inappbutton3", "inappbutton4", "inappbutton5"));
        Assert.Contains("AdMob interstitial", Play("close"));
        Assert.Equal(new[] { false, false }, On("inapppanel", "inappbut4"));
    }

    [Fact]
    public void ShopDealsBuyTheirProductsAndAreRefusedUnpaid()
    {
        Play("load 2");
        string said = Play("funinapp1", "funinapp2", "funinapp3", "funinapp4", "funinapp5");
        // The expected order shows funinapp1 buying deal1 and funinapp2 buying deal0; the other
        // three buttons buy deal2 to deal4 in order.
        Assert.Equal(new[] { "deal1", "deal0", "deal2", "deal3", "deal4" }.Select(d => "purchase of " + d + " refused: unpaid"),
            said.Split('\n').Where(l => l.StartsWith("purchase")));
    }
}
