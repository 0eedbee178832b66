/*
 * Plays the four night levels, 16 to 19, and checks doors, cameras, the map, power, static, ads
 * and the creature's attack through what Show and SaveManager report. Night sets SaveManager.day
 * before loading. A day of -100 puts the creature's first move 455 ticks, about 227 s, away, which
 * keeps it out of tests that look only at power and views.
 */
using UnityEngine;
using Xunit;

public class NightTests : GameTest
{
    // The creature starts its first route after 55 - 4 * day half-second ticks.
    static void Night(int level, int day)
    {
        // Set before Start so the level loads with it. Day 10 gives 55 - 40 = 15 ticks, 7.5 s; day
        // 1 gives 51 ticks, 25.5 s.
        SaveManager.day = day;
        Host.Start(level);
    }

    [Fact]
    public void TheNightShowsBothPowersAndEscapeGoesToTheMenu()
    {
        Night(16, 1);
        Host.Click("door1button");
        // One second with door 1 closed costs two points of door power and none of camera power.
        Host.Wait(1);
        Assert.Equal("Camera power 100%", Shown("campower"));
        Assert.Equal("Door power 98%", Shown("doorpower"));
        Printed();
        Host.Escape();
        Assert.Contains("AdColony: video ad", Printed());
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ClosedDoorsCostPowerOpenOnesRegainItAndEmptyPowerOpensBoth()
    {
        Night(17, -100);
        Host.Click("door1button");
        Assert.Equal("door1 closed (on)", Shown("door1"));
        int closed = SaveManager.doorpower;
        // A closed door loses 2 points a second and an open one regains them at the same rate, so
        // the power returns to its value at closing.
        Host.Wait(1);
        Assert.Equal(closed - 2, SaveManager.doorpower);
        Host.Click("door1button");
        Assert.Equal("door1 open (on)", Shown("door1"));
        Host.Wait(1);
        Assert.Equal(closed, SaveManager.doorpower);

        Host.Click("door1button");
        Host.Click("door2button");
        // Both doors closed for 25 s empty the power, and then both doors open on their own. With
        // power at 0, a door can't be closed.
        Host.Wait(25);
        Assert.Equal("door1 open (on)", Shown("door1"));
        Assert.Equal("door2 open (on)", Shown("door2"));
        SaveManager.doorpower = 0;
        Host.Click("door2button");
        Assert.Equal("door2 open (on)", Shown("door2"));
    }

    [Fact]
    public void CamerasNeedTheMapAndPowerAndEmptyPowerDropsTheViewToTheOffice()
    {
        Night(18, -100);
        Host.Click("cam1");
        Assert.Equal("office (on)", Shown("office"));
        Host.Click("mapbutton");
        // No half-second tick falls in the next frame, which would give back a point.
        SaveManager.camerapower = 0;
        // At 0 camera power, a camera button leaves the office view in place.
        Host.Click("cam1");
        Assert.Equal("office (on)", Shown("office"));
        SaveManager.camerapower = 100;
        Host.Click("cam1");
        // A camera view changes both the background and the map art, and it hides door 1.
        Assert.Equal("cam1 (on)", Shown("office"));
        Assert.Equal("map cam1 (on)", Shown("map"));
        Assert.Null(Shown("door1"));
        int chosen = SaveManager.camerapower;
        Host.Wait(1);
        Assert.Equal(chosen - 2, SaveManager.camerapower);

        // 49 more seconds at 2 points a second drain the camera power. That drops the view to the
        // office, hides the static and shows door 1 again.
        Host.Wait(49);
        Assert.Equal("office (on)", Shown("office"));
        Assert.Null(Shown("static"));
        Assert.Equal("door1 open (on)", Shown("door1"));

        Host.Click("mapbutton");
        Assert.Equal("map (off)", Shown("map"));
    }

    [Fact]
    public void TheCreatureGoesBackFromAClosedDoorAndEndsTheNightAtAnOpenOne()
    {
        // Day 10 puts the creature's first move 7.5 s in, and with both doors closed for 14 s it
        // doesn't get through.
        Night(19, 10);
        Host.Click("door1button");
        Host.Click("door2button");
        Host.Wait(14);
        Assert.Null(Shown("retry"));
        Assert.DoesNotContain("sound: scream", Printed());

        // With both doors open again, the creature should end the night within 15 s. The test
        // expects the scream, the ads, the creature and quit shown, and retry reloading night 19.
        Host.Click("door1button");
        Host.Click("door2button");
        Host.Wait(15);
        var printed = Printed();
        Assert.Contains("sound: scream", printed);
        Assert.Contains("AdColony: video ad", printed);
        Assert.Contains("MMedia: interstitial", printed);
        Assert.Equal("creature (on)", Shown("creature"));
        Assert.Equal("quit (on)", Shown("quit"));
        Host.Click("retry");
        Assert.Equal(19, Application.loadedLevel);
    }

    [Fact]
    public void EverySixthViewChangeShowsAnInterstitial()
    {
        Night(16, -100);
        Printed();
        // Five changes of view show no interstitial, and the sixth shows one from AppLovin or
        // StartApp.
        for (int change = 1; change <= 5; change++) Host.Click("mapbutton");
        var printed = Printed();
        Assert.DoesNotContain("AppLovin: interstitial", printed);
        Assert.DoesNotContain("StartApp: ad shown", printed);
        Host.Click("mapbutton");
        printed = Printed();
        Assert.True(printed.Contains("AppLovin: interstitial") || printed.Contains("StartApp: ad shown"));
    }

    [Fact]
    public void TheCameraStaticFlipsEveryFifthOfASecond()
    {
        Night(16, -100);
        Host.Click("mapbutton");
        Host.Click("cam3");
        // The static's texture switches every 0.2 s, which is two frames, so each reading differs
        // from the one before.
        Host.Wait(0.2f);
        var previous = Shown("static");
        for (int flip = 0; flip < 2; flip++)
        {
            Host.Wait(0.2f);
            var now = Shown("static");
            Assert.NotEqual(previous, now);
            previous = now;
        }
    }
}
