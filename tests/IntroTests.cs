/*
 * Covers the intro and flash scenes. The ad setting set on IntroPage is saved, the intro hands
 * over to flight on the 61st frame, and Escape quits, removing the banner when there is one.
 * Results are read from the captured console output and from Engine.HasQuit.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
    [Fact]
    public void Intro_StoresTheAdSettingAndMovesOnToTheFlightAfter60Frames()
    {
        Game.Start();
        // With ads off, the intro stays through frame 60 and prints no banner line. The setting is
        // already in g_data and is still there after a restart.
        Game.Run("set IntroPage.ads false", "frames 60");
        Assert.False(SerializedData.g_data.g_ads);
        Assert.True(Game.Active("IntroPage"));
        Assert.DoesNotContain("Banner", Game.Output);

        Game.Run("frames 1");
        Assert.False(Game.Active("IntroPage"));
        Assert.True(Game.Active("Player"));
        Game.Restart();
        Assert.False(SerializedData.g_data.g_ads);
    }

    [Fact]
    public void Intro_EscapeQuitsAndRemovesTheBanner()
    {
        Game.Start();
        // With ads left on, one frame is enough to load the banner.
        Game.Run("frames 1");
        Assert.Contains("Banner loaded", Game.Output);
        Game.Run("key Escape", "frames 1");
        Assert.Contains("Banner destroyed", Game.Output);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void FlashPage_OpensItsAddressesAndEscapeQuits()
    {
        Game.Start();
        Game.Run("scene flash", "set FlashPage.instaurl https://insta.test/page", "set FlashPage.choochoourl https://choo.test",
            "frames 1", "call FlashPage.TakeMeToInstagram", "call FlashPage.TakeMeToChooChoo");
        Assert.Contains("OpenURL https://insta.test/page", Game.Output);
        Assert.Contains("OpenURL https://choo.test", Game.Output);
        // Opening the addresses does not quit the game, but Escape does.
        Assert.False(Engine.HasQuit);
        Game.Run("key Escape", "frames 1");
        Assert.True(Engine.HasQuit);
    }
}
