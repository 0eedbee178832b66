/*
 * Plays hidden-object levels and checks what finding items, the home, quit and escape controls,
 * and the farm's activity buttons do to SaveManager's meters and to the next level loaded.
 * SaveManager.optiontype picks the activity: 1 to 4 mean food, toy, bath and sleep, and levels 3k
 * - 2 to 3k belong to activity k. Optiontype 0 touches no meter and may lead to any level from 1
 * to 15. Tests that end on a random level repeat for 20 rounds.
 */
using UnityEngine;
using Xunit;

public class HiddenObjectTests : GameTest
{
    [Fact]
    public void FindingAllSixItemsFillsTheChosenMeterAndLoadsALevelOfItsGroup()
    {
        SaveManager.en1 = 1;
        SaveManager.optiontype = 1;
        SaveManager.foodpercentage = 50;
        SaveManager.toypercentage = 50;
        // Level 2 is built with the hidden-object layout, since it is not 0, 13 or 16 to 19.
        Host.Start(2);

        Assert.Contains("StartApp: ad shown", Printed());
        Assert.Null(Shown("photo1"));
        for (int item = 1; item <= 6; item++)
        {
            // A found item is no longer a shown object, so a second click on it finds nothing.
            Assert.True(Host.Click("item" + item));
            Assert.False(Host.Click("item" + item));
            Assert.Equal("photo" + item + " (on)", Shown("photo" + item));
        }
        // Six finds under optiontype 1 raise food from 50 to 56 and leave toy at 50.
        Assert.Equal(56, SaveManager.foodpercentage);
        Assert.Equal(50, SaveManager.toypercentage);

        // The next level loads between 1.8 s and 2.0 s after the last find, and it falls in 1 to
        // 3, the group of optiontype 1.
        Host.Wait(1.8f);
        Assert.Equal(2, Application.loadedLevel);
        Host.Wait(0.2f);
        Assert.InRange(Application.loadedLevel, 1, 3);
    }

    [Fact]
    public void AFoundItemFillsOnlyTheChosenMeterUpTo100()
    {
        for (int optiontype = 0; optiontype <= 4; optiontype++)
        {
            SaveManager.optiontype = optiontype;
            SaveManager.foodpercentage = SaveManager.toypercentage = SaveManager.bathpercentage = SaveManager.sleeppercentage = 99;
            Host.Start(1);
            Host.Click("item1");
            Host.Click("item2");
            var meters = new[] { 99, 99, 99, 99 };
            // With every meter at 99, two finds stop at 100; for optiontype 3 the expected values
            // are 99, 99, 100, 99.
            if (optiontype > 0) meters[optiontype - 1] = 100;
            Assert.Equal(meters, new[] { SaveManager.foodpercentage, SaveManager.toypercentage, SaveManager.bathpercentage, SaveManager.sleeppercentage });
        }
    }

    [Fact]
    public void EachActivityWinsIntoItsOwnGroupOfLevels()
    {
        var groups = new[] { (1, 15), (1, 3), (4, 6), (7, 9), (10, 12) };
        for (int round = 0; round < 20; round++)
        {
            for (int optiontype = 0; optiontype <= 4; optiontype++)
            {
                SaveManager.optiontype = optiontype;
                Host.Start(14);
                // The six en flags are set after the level has started, and the test expects a
                // load into the activity's group within 2.1 s.
                SaveManager.en1 = SaveManager.en2 = SaveManager.en3 = SaveManager.en4 = SaveManager.en5 = SaveManager.en6 = 1;
                Host.Wait(2.1f);
                Assert.InRange(Application.loadedLevel, groups[optiontype].Item1, groups[optiontype].Item2);
            }
        }
    }

    [Fact]
    public void ChoosingAnActivityOnTheFarmLoadsALevelOfItsGroup()
    {
        for (int round = 0; round < 20; round++)
        {
            for (int optiontype = 1; optiontype <= 4; optiontype++)
            {
                Host.Start(13);
                // Farm buttons 13 to 16 set optiontype 1 to 4 and load a level of that group at
                // once; button 14 gives a level from 4 to 6.
                Host.Click("button" + (12 + optiontype));
                Assert.Equal(optiontype, SaveManager.optiontype);
                Assert.InRange(Application.loadedLevel, 3 * optiontype - 2, 3 * optiontype);
            }
        }
    }

    [Fact]
    public void GoingBackToThePetKeepsTheChosenMeterAndFloors80PercentOfTheOthers()
    {
        for (int optiontype = 1; optiontype <= 4; optiontype++)
        {
            SaveManager.optiontype = optiontype;
            SaveManager.foodpercentage = SaveManager.toypercentage = SaveManager.bathpercentage = SaveManager.sleeppercentage = 99;
            Host.Start(8);
            Host.Click("home");
            Assert.Equal(13, Application.loadedLevel);
            var meters = new[] { "79%", "79%", "79%", "79%" };
            // The chosen meter keeps 99, while each of the others becomes 99 × 0.8 = 79.2, floored
            // to 79.
            meters[optiontype - 1] = "99%";
            Assert.Equal(meters, Meters());
        }
    }

    [Fact]
    public void TheQuitButtonLoadsThePet()
    {
        Host.Start(5);
        Host.Click("quit");
        Assert.Equal(13, Application.loadedLevel);
    }

    [Fact]
    public void EscapeShowsAVideoAndGoesToTheMenu()
    {
        Host.Start(4);
        // Discards what loading level 4 printed, so only the output of the escape is checked.
        Printed();
        Host.Escape();
        Assert.Contains("AdColony: video ad", Printed());
        Assert.Equal(0, Application.loadedLevel);
    }
}
