/*
 * Drives the main menu with Game.Run scripts of clicks and waits, then checks what is shown
 * through Game.Find lookups and the Screen mode. Game.Run returns a log, and its lines report
 * scene loads and quitting.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every Fact starts from a freshly started game.
    /// </summary>
    public MainMenuTests() { Game.Start(); }

    [Fact]
    public void MenuButtonsOpenAndClosePanelsPlayLoadsTheFarmAndExitQuits()
    {
        Game.Run("click Guide");
        Assert.True(Game.Find("GuideText").activeSelf);
        Game.Run("click CloseGuide", "click Credits");
        Assert.False(Game.Find("GuideText").activeSelf);
        Assert.True(Game.Find("CreditsPanel").activeSelf);
        Game.Run("click CloseCredits");
        Assert.False(Game.Find("CreditsPanel").activeSelf);
        Assert.Contains("-- scene SampleScene loaded", Game.Run("click Play"));
        // Play has just loaded SampleScene, so the game restarts to bring the menu's Exit button
        // back.
        Game.Start();
        Assert.Contains("-- the game quit", Game.Run("click Exit"));
    }

    [Fact]
    public void CreditsShowOneImageASecondAndBeginAgainAfterTheSixth()
    {
        // The half-second wait puts each check midway between image changes, so the checks never
        // fall on a switch.
        Game.Run("click Credits", "wait 0.5");
        for (int second = 0; second <= 6; second++)
        {
            var shown = Enumerable.Range(1, 6).Where(i => Game.Find<Image>("Credit" + i).enabled);
            // Exactly one image is enabled: second 0 shows Credit1, second 5 shows Credit6, and
            // second 6 wraps to 6 % 6 + 1 = Credit1.
            Assert.Equal(new[] { second % 6 + 1 }, shown);
            Game.Run("wait 1");
        }
    }

    [Fact]
    public void WindowedAndFullScreenSwitchTheModeAndTheirButtons()
    {
        Game.Run("click Windowed");
        Assert.False(Screen.fullScreen);
        Assert.True(Game.Find("FullScreen").activeSelf);
        Assert.False(Game.Find("Windowed").activeSelf);
        Game.Run("click FullScreen");
        Assert.True(Screen.fullScreen);
        Assert.False(Game.Find("FullScreen").activeSelf);
        Assert.True(Game.Find("Windowed").activeSelf);
    }
}
