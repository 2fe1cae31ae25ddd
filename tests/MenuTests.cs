/*
 * Opens the menu scene with Game.OpenMenu and presses its buttons by calling gamecomplete's
 * methods with the button names, checking which panel is active, what PlayerPrefs and the
 * gamecomplete statics hold, and what the console catches for ads, analytics and store pages. The
 * loading screens before the truck and level selections last about three seconds of simulated
 * time, so those tests run the engine across that boundary. Saved values are written before
 * OpenMenu, since the menu reads them as it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void OpeningTheMenuShowsWhatIsSaved()
    {
        // Saved level 2 unlocks level buttons 0 and 1 and hides lock 1; in lvls the cut falls one
        // child later, between children 2 and 3. Truck1 bought hides lockButton1, and sound 1
        // means muted: off sprite shown and audio paused.
        PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.SetInt("Truck1", 1);
        PlayerPrefs.SetInt("coins", 700);
        PlayerPrefs.SetInt("sound", 1);
        var menu = OpenMenu();
        Assert.False(menu.Locks[1].activeSelf);
        Assert.True(menu.Locks[2].activeSelf);
        Assert.True(menu.level_Buttons[1].interactable);
        Assert.False(menu.level_Buttons[2].interactable);
        Assert.True(menu.lvls.transform.GetChild(2).GetComponent<Button>().interactable);
        Assert.False(menu.lvls.transform.GetChild(3).GetComponent<Button>().interactable);
        Assert.False(menu.lockButton1.activeSelf);
        Assert.True(menu.lockButton2.activeSelf);
        Assert.Equal("700", menu.ScoreText.text);
        Assert.Same(menu.soundONOff[1], menu.soundBtn.GetComponent<Image>().sprite);
        Assert.True(AudioListener.pause);
        Assert.True(menu.mainPanel.activeSelf);
        // The banner ad and cross promotion are written to the console, which output catches.
        Assert.Contains("banner ad", output.ToString());
        Assert.Contains("cross promotion", output.ToString());
    }

    [Fact]
    public void PlayShowsTheTruckSelectionAfterLoading()
    {
        var menu = OpenMenu();
        // Play shows the loading screen at once and the truck selection between 2.9 and 3.1 s,
        // with an interstitial ad written out.
        menu.Buttons("play");
        Assert.True(menu.LoadingScreenPanel.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
        Engine.Run(2.9f);
        Assert.False(menu.TruckSelectionPanel.activeSelf);
        Engine.Run(0.2f);
        Assert.True(menu.TruckSelectionPanel.activeSelf);
        Assert.False(menu.LoadingScreenPanel.activeSelf);
        Assert.Contains("interstitial ad", output.ToString());
    }

    [Fact]
    public void BackLeadsFromEachPanelToTheOneBefore()
    {
        var menu = OpenMenu();
        // Back on the main panel opens the quit panel; from level selection it returns to truck
        // selection, from there to main, and from settings to main.
        menu.Buttons("back");
        Assert.True(menu.quitPanel.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
        menu.Buttons("quitNo");
        menu.Buttons("play");
        Engine.Run(3);
        // Truckselection after the first loading leads to level selection after a second one, so
        // two 3 s runs end on level selection.
        menu.Truckselection();
        Engine.Run(3);
        menu.Buttons("back");
        Assert.True(menu.TruckSelectionPanel.activeSelf);
        Assert.False(menu.LevelSelectionPanel.activeSelf);
        menu.Buttons("back");
        Assert.True(menu.mainPanel.activeSelf);
        Assert.False(menu.TruckSelectionPanel.activeSelf);
        menu.Buttons("setting");
        menu.Buttons("back");
        Assert.True(menu.mainPanel.activeSelf);
        Assert.False(menu.settingPanel.activeSelf);
        Assert.False(menu.quitPanel.activeSelf);
    }

    [Fact]
    public void EscapeOnTheMainPanelOpensTheQuitPanel()
    {
        var menu = OpenMenu();
        // Escape is read during a frame, so one 20 ms frame runs after the press.
        Engine.Press(KeyCode.Escape);
        Engine.Run(0.02f);
        Assert.True(menu.quitPanel.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
    }

    [Fact]
    public void SettingsOpensTheSettingsPanel()
    {
        var menu = OpenMenu();
        menu.Buttons("setting");
        Assert.True(menu.settingPanel.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
    }

    [Fact]
    public void QuitNoReturnsToTheMainPanel()
    {
        var menu = OpenMenu();
        menu.Buttons("back");
        menu.Buttons("quitNo");
        Assert.False(menu.quitPanel.activeSelf);
        Assert.True(menu.mainPanel.activeSelf);
    }

    [Fact]
    public void BrowsingTrucksWrapsBothWays()
    {
        var menu = OpenMenu();
        // Left from truck 0 wraps to index 2, the last of three; an unbought truck shows Buy
        // instead of play, and right from 2 wraps back to 0.
        menu.TruckSelectionPanel.SetActive(true);
        menu.leftRight("left");
        Assert.Equal(2, menu.Truckindex);
        Assert.True(menu.Trucks[2].activeSelf);
        Assert.False(menu.Trucks[0].activeSelf);
        Assert.True(menu.BuyButton.activeSelf);
        Assert.False(menu.playButtonTruck.activeSelf);
        menu.leftRight("right");
        Assert.Equal(0, menu.Truckindex);
        Assert.True(menu.Trucks[0].activeSelf);
        Assert.False(menu.Trucks[2].activeSelf);
        Assert.True(menu.playButtonTruck.activeSelf);
        Assert.False(menu.BuyButton.activeSelf);
    }

    [Fact]
    public void BuyingATruckTakesItsPriceOrSaysThereAreNotEnoughCoins()
    {
        // From 600 coins truck 1 costs 500, leaving 100 saved and shown; truck 2 then costs more
        // than 100, so the not-enough panel opens and nothing is spent until Ok closes it.
        PlayerPrefs.SetInt("coins", 600);
        var menu = OpenMenu();
        menu.TruckSelectionPanel.SetActive(true);
        menu.leftRight("right");
        menu.Buttons("Buy");
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Truck1"));
        Assert.Equal("100", menu.ScoreText.text);
        Assert.False(menu.lockButton1.activeSelf);
        Assert.True(menu.playButtonTruck.activeSelf);
        menu.leftRight("right");
        menu.Buttons("Buy");
        Assert.True(menu.notEnoughCoinsPanel.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Truck2"));
        menu.Buttons("Ok");
        Assert.False(menu.notEnoughCoinsPanel.activeSelf);
    }

    [Fact]
    public void ChoosingATruckShowsTheLevelSelectionAfterLoading()
    {
        var menu = OpenMenu();
        // Truckselection stores the browsed index in the static currentTruck, which a level uses
        // to show that truck.
        menu.Truckindex = 1;
        menu.Truckselection();
        Assert.Equal(1, gamecomplete.currentTruck);
        Assert.True(menu.LoadingScreenPanel.activeSelf);
        Engine.Run(3.1f);
        Assert.True(menu.LevelSelectionPanel.activeSelf);
        Assert.False(menu.LoadingScreenPanel.activeSelf);
        Assert.Contains("interstitial ad", output.ToString());
    }

    [Fact]
    public void ChoosingALevelLoadsIt()
    {
        var menu = OpenMenu();
        // leveltime sets currenttimeoflevel first; levelselection sets currentlevel, logs
        // level_entered and loads the level, which replaces the menu one frame later.
        menu.leveltime(45);
        menu.levelselection(3);
        Assert.Equal(45, gamecomplete.currenttimeoflevel);
        Assert.Equal(3, gamecomplete.currentlevel);
        Assert.True(menu.LoadingScreenPanel.activeSelf);
        Assert.Contains("AnalyticsEvent level_entered level=3", output.ToString());
        Engine.Run(0.04f);
        Assert.NotNull(Object.FindObjectOfType<player>());
        Assert.Null(Object.FindObjectOfType<gamecomplete>());
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheStorePages()
    {
        var menu = OpenMenu();
        // Each button writes an OpenURL line with its store page to the console.
        menu.Buttons("rateUs");
        menu.Buttons("more");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", output.ToString());
    }

    [Fact]
    public void SoundFlipsAndIsSaved()
    {
        var menu = OpenMenu();
        // Sound starts on with no saved prefs; the first press mutes and saves 1, the second
        // unmutes and saves 0, with the sprite and AudioListener.pause following.
        menu.Buttons("sound");
        Assert.False(gamecomplete.isSound);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Same(menu.soundONOff[1], menu.soundBtn.GetComponent<Image>().sprite);
        Assert.True(AudioListener.pause);
        menu.Buttons("sound");
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.Same(menu.soundONOff[0], menu.soundBtn.GetComponent<Image>().sprite);
        Assert.False(AudioListener.pause);
    }
}
