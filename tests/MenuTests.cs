/*
 * Checks that starting a new game over an old save rewrites the save to its starting values, shows
 * the HUD and loads main, and that a second later the HUD shows the new money and food.
 */
using UnityEngine;
using Xunit;

public class NewGameTests : Game
{
    [Fact]
    public void SomethingNewWritesAFreshSaveTurnsTheHudOnAndLoadsMain()
    {
        PlayerPrefs.SetInt("money", 5);
        PlayerPrefs.SetInt("isunlocked3", 1);
        NewGame();
        Assert.Equal("main", Host.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("isFirst"));
        Assert.Equal(1000, PlayerPrefs.GetInt("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("isunlocked3"));
        Assert.Equal(500f, PlayerPrefs.GetFloat("maxwage"));
        Assert.True(Hud.transform.GetChild(0).gameObject.activeSelf);
        Host.Run(1f);
        Assert.Equal("1000", Hud.moneyDisplay.text);
        Assert.Equal("100", Hud.foodDisplay.text);
    }
}
