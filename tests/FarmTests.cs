/*
 * Plays the farm level with pet 3 chosen. It checks that only that pet is shown, that an AppLovin
 * interstitial is printed on load, and that all four meters lose one point per tick but never go
 * below zero, so food goes from 1 to 0 while sleep stays at 0.
 */
using UnityEngine;
using Xunit;

public class FarmTests : GameTest
{
    [Fact]
    public void OnlyTheChosenPetShowsAndTheMetersLoseAPointPerTickDownToZero()
    {
        SaveManager.dogtype = 3;
        SaveManager.foodpercentage = 1;
        SaveManager.toypercentage = 50;
        SaveManager.bathpercentage = 50;
        SaveManager.sleeppercentage = 0;
        Host.Start(13);

        Assert.Contains("AppLovin: interstitial", Printed());
        Assert.Equal("dog3 (on)", Shown("dog3"));
        foreach (var other in new[] { "dog0", "dog1", "dog2", "dog4" }) Assert.Null(Shown(other));
        Assert.Equal(new[] { "1%", "50%", "50%", "0%" }, Meters());

        // Each drop is pinned to a one-frame window: none by 2.1 s, one by 2.2 s, and the next
        // between 4.4 and 4.5 s.
        Host.Wait(2.1f);
        Assert.Equal("50%", Shown("toy"));
        Host.Wait(0.1f);
        Assert.Equal(new[] { "0%", "49%", "49%", "0%" }, Meters());
        Host.Wait(2.2f);
        Assert.Equal("49%", Shown("toy"));
        Host.Wait(0.1f);
        Assert.Equal(new[] { "0%", "48%", "48%", "0%" }, Meters());
    }
}
