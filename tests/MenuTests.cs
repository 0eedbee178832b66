/*
 * Plays the menu level and checks the pet choice, the level and store buttons, the ad button, the
 * start-up ads of a fresh process and the banner listener. Output is read through Printed, so a
 * test calls it once to discard what loading printed before the step it checks.
 */
using System.Diagnostics;
using MG.Events;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void ChoosingAPetShowsItOnTheFarm()
    {
        SaveManager.dogtype = 0;
        Host.Start(0);
        Host.Click("button21");
        Assert.Equal(3, SaveManager.dogtype);
        Assert.Equal(13, Application.loadedLevel);
        Assert.Equal("dog3 (on)", Shown("dog3"));
    }

    [Fact]
    public void MenuButtonsLoadTheirLevelsAndOpenTheStorePages()
    {
        // Pairs of button and expected level: buttons 7, 25, 28 and 29 open the four nights, and
        // button 27 reloads the menu.
        foreach (var (button, level) in new[] { (7, 16), (25, 17), (27, 0), (28, 18), (29, 19) })
        {
            Host.Start(0);
            Host.Click("button" + button);
            Assert.Equal(level, Application.loadedLevel);
        }
        Host.Start(0);
        // Button 8 loads a random hidden-object level.
        Host.Click("button8");
        Assert.InRange(Application.loadedLevel, 1, 15);

        Host.Start(0);
        Printed();
        foreach (var button in new[] { 9, 10, 11, 23, 24, 26 }) Assert.True(Host.Click("button" + button));
        // Splitting on the store address gives one more part than there are matches, hence the -
        // 1. The test expects none of the six buttons to leave the menu.
        Assert.Equal(6, Printed().Split("open https://play.google.com/store/apps/details?id=").Length - 1);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TheAdButtonShowsThreeAds()
    {
        Host.Start(0);
        Printed();
        Host.Click("button12");
        Assert.Equal("AppLovin: SDK initialized\nAppLovin: interstitial\nMMedia: interstitial\nAdColony: video ad, zone YOUR_ADCOLONY_ZONE_ID\n",
            Printed().Replace("\r", ""));
    }

    [Fact]
    public void TheStartInitializesStartAppAndShowsItsSplashOnce()
    {
        // Runs the example as its own process, so StartApp's splash flag starts unset. Closing
        // input ends the example's read loop after "wait 1", which runs ten frames after the
        // loading ones, yet the splash should print once.
        var start = new ProcessStartInfo("dotnet", typeof(Host).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true };
        using var example = Process.Start(start);
        example.StandardInput.Write("wait 1\n");
        example.StandardInput.Close();
        var printed = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        Assert.Equal("level 0 loaded\nStartApp: initialized\nStartApp: splash\n", printed.Replace("\r", ""));
    }

    [Fact]
    public void OneBannerListenerCountsEachBannerSkipping3And7AndLogsFailures()
    {
        // The menu is loaded twice, with the farm in between, and the test still expects each
        // banner to be counted and logged once.
        Host.Start(0);
        Host.Start(13);
        Host.Start(0);
        SaveManager.adstampil = 0;
        Printed();
        var counts = new int[6];
        for (int banner = 0; banner < 6; banner++)
        {
            MoreGamers.Answer("https://example.com/" + banner);
            counts[banner] = SaveManager.adstampil;
        }
        // After each of the six banners, adstampil reads 1, 2, 4, 5, 6 and 8, so the count steps
        // over 3 and 7.
        Assert.Equal(new[] { 1, 2, 4, 5, 6, 8 }, counts);
        Assert.Equal(6, Printed().Split("Banner received: https://example.com/").Length - 1);

        MoreGamers.Answer(null);
        Assert.Equal("Banner failed to load\n", Printed().Replace("\r", ""));
    }
}
