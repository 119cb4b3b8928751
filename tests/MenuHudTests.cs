/*
 * Drives menu, HUD, alert, game-over, leveling and transit behaviour through simulated time and
 * PlayerPrefs, then checks the loaded scene, HUD visibility and stored values. HudGame supplies
 * the shared helpers: pref writers and readers, the HUD's first child, whose active flag stands
 * for a visible HUD, and captured console lines. Many timed checks run just short of a deadline
 * and then just past it, so a timer that fires early or late fails.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public abstract class HudGame : Game
{
    protected GameObject Ui => Hud.transform.GetChild(0).gameObject;
    protected static void I(string key, int v) => PlayerPrefs.SetInt(key, v);
    protected static void F(string key, float v) => PlayerPrefs.SetFloat(key, v);
    protected static int[] Ints(params string[] keys) => Array.ConvertAll(keys, PlayerPrefs.GetInt);
    /// <summary>
    /// Splits the text Out returns for the action into lines and drops empty entries, so a trailing
    /// newline adds no blank item to the compared arrays.
    /// </summary>
    protected static string[] Lines(Action a) => Out(a).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
}

public class SplashTests : HudGame
{
    [Fact]
    public void StartLoadsTheMenuAfterThreeSeconds()
    {
        Make<startLevel>();
        // 2.9 s and then 0.2 s bracket the three-second delay from both sides.
        Host.Run(2.9f);
        Assert.Equal("", Host.Scene);
        Host.Run(0.2f);
        Assert.Equal("menu", Host.Scene);
    }
}

public class ContinueTests : HudGame
{
    [Fact]
    public void NoSaveOnlySaysSoASaveGoesToTheMap()
    {
        enterMain m = Program.BuildMenu();
        // Without save prefs the call only raises the alert and loads nothing; once isFirst and
        // actualMap are 1, the same call loads radom, shows the HUD and sets its audio volume to
        // 1.
        m.continueJanuszTrip();
        Assert.Equal("NIE MASZ ŻADNEGO ZAPISU!", Alert);
        Assert.Equal("", Host.Scene);
        I("isFirst", 1); I("actualMap", 1);
        m.continueJanuszTrip();
        Assert.Equal("radom", Host.Scene);
        Assert.Equal(150f, PlayerPrefs.GetFloat("max"));
        Assert.True(Ui.activeSelf);
        Assert.Equal(1f, Hud.GetComponent<AudioSource>().volume);
    }
}

public class CreditsTests : HudGame
{
    [Fact]
    public void LinksOpenAndTheListStopsAtAnEmptyName()
    {
        enterMain m = Program.BuildMenu();
        Assert.Equal(new[] { "Open URL: https://www.youtube.com/user/creditedauthor", "Open URL: https://www.youtube.com/watch?v=exampleVideo",
            "Open URL: https://www.facebook.com/example-studio/" }, Lines(() => { m.credit1(); m.credit2(); m.credit3(); }));
        m.credit4();
        Assert.Equal("janusze", Host.Scene);
        Transform list = new GameObject("list").transform;
        // The empty third name ends the list, so only two entries are written, at y 800 and 750, a
        // step of 50, and the name after the gap never appears.
        Make<writeJanuszyz>(w => { w.listBg = list.gameObject; w.januszMember = Text().gameObject; w.janusze = new[] { "Janusz", "Grażyna", "", "Zenek" }; });
        Host.Frame(0.02f);
        Assert.Equal(2, list.childCount);
        Assert.Equal(new[] { 800f, 750f }, new[] { list.GetChild(0).localPosition.y, list.GetChild(1).localPosition.y });
        Assert.Equal("Grażyna", list.GetChild(1).GetComponent<Text>().text);
    }
}

public class SocialTests : HudGame
{
    [Fact]
    public void AchievementsAndLeaderboardsAskForTheUi()
    {
        enterMain m = Program.BuildMenu();
        Assert.Equal(new[] { "Achievements UI asked for", "Leaderboard UI asked for" }, Lines(() => { m.openAchievements(); m.openLeaderboards(); }));
    }
}

public class HudClockTests : HudGame
{
    [Fact]
    public void AwakeHidesAndEachSecondTicks()
    {
        // The running HUD is destroyed so that BuildHud makes a new one, which starts from the
        // prefs seeded next.
        UnityEngine.Object.Destroy(Hud.gameObject);
        I("isbuy6", 1); I("money", 2100000000); F("food", 15); F("vodka", 99.8f); I("byznes", 1); I("installment", 1); I("isLoan", 1);
        I("bimber", 12); I("distribution", 12); F("bimberPrice", 2.5f); I("drink0", 1); I("drinkTimer0", 2); I("drink1", 1); I("drinkTimer1", 1);
        I("drink3", 1); I("drink4", 1);
        statsManager hud = Program.BuildHud();
        Assert.Equal(20, PlayerPrefs.GetInt("wannaDelay"));
        for (int i = 0; i < 3; i++) Assert.False(hud.transform.GetChild(i).gameObject.activeSelf);
        Host.Run(0.5f);
        Assert.Equal(Color.red, hud.foodDisplay.color);
        Host.Run(0.6f);
        // State after the first one-second tick: money is written as its terms, the +30 being 12
        // bimber at a bimberPrice of 2.5, and bimber falls to 0 with distribution 12; drinkTimer0
        // goes from 2 to 1 with drink0 still on, while drinkTimer1 goes from 1 to 0 and turns
        // drink1 off.
        Assert.Equal(new[] { 1, 2000000000 + 250 - 750 + 30, 0, 0, 0, 1, 1, 0, 0, 0, 0, 0 }, Ints("time", "money", "bimber", "installment", "isLoan",
            "drink0", "drinkTimer0", "drink1", "drink3", "drinkTimer3", "drink4", "drinkTimer4"));
        Assert.Equal(new[] { 65f, 150f }, new[] { PlayerPrefs.GetFloat("food"), PlayerPrefs.GetFloat("vodka") });
        Assert.Equal(Color.white, hud.foodDisplay.color);
    }
}

public class MessageTests : HudGame
{
    [Fact]
    public void OneAlertForFourSecondsAndMissionPanel()
    {
        // The second message arrives while the first is showing; only one alert object exists, and
        // it keeps the first text for four seconds.
        statsManager.DisplayMessage("a");
        statsManager.DisplayMessage("b");
        Assert.Single(GameObject.FindGameObjectsWithTag("alert"));
        Host.Run(3.9f);
        Assert.Equal("a", Alert);
        Host.Run(0.2f);
        Assert.Null(Alert);
        // Tagging the HUD's third child lets the test find the panel that CompleteMission fills,
        // reading the title and text from that panel's children 1 and 2.
        Hud.transform.GetChild(2).gameObject.tag = "mission";
        statsManager.CompleteMission("KRÓL ULICY", "Wygraj");
        Transform panel = GameObject.FindGameObjectWithTag("mission").transform.GetChild(0);
        Assert.Equal("KRÓL ULICY", panel.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Wygraj", panel.GetChild(2).GetComponent<Text>().text);
        Assert.Equal(150f, PlayerPrefs.GetFloat("max"));
        Assert.Equal(DateTime.Now.Day + "." + DateTime.Now.Month, PlayerPrefs.GetString("date2"));
        Assert.Equal("", PlayerPrefs.GetString("date1"));
    }
}

public class GameOverTests : HudGame
{
    koniecManager Koniec()
    {
        // Both panels start hidden so the inquiry and decline calls can be seen opening and
        // closing them; one frame passes before the reason text is read.
        koniecManager k = Make<koniecManager>(m => { m.koniecReason = Text(); m.newGamePanel = Hidden(); m.revivalPanel = Hidden(); });
        Host.Frame(0.02f);
        return k;
    }

    [Fact]
    public void HungerEndsAndReviveGoesBack()
    {
        I("money", 1000); F("food", 1); F("vodka", 1); F("max", 100);
        // Food at 1 is not an end, so nothing loads; with the HUD loaded and food at 0, the same
        // check loads koniec, takes money from 1000 to 750, resets food and vodka to 50 and hides
        // the HUD.
        statsManager.checkForEnd();
        Assert.Equal("", Host.Scene);
        statsManager.LoadUI(true); F("food", 0);
        statsManager.checkForEnd();
        Assert.Equal("koniec", Host.Scene);
        Assert.Equal(new[] { 750f, 50f, 50f }, new[] { PlayerPrefs.GetInt("money"), PlayerPrefs.GetFloat("food"), PlayerPrefs.GetFloat("vodka") });
        Assert.False(Ui.activeSelf);
        koniecManager k = Koniec();
        Assert.Equal("Umarłeś z głodu", k.koniecReason.text);
        k.revivalInquiry(); k.newGameInquiry();
        Assert.True(k.revivalPanel.activeSelf && k.newGamePanel.activeSelf);
        k.decline();
        Assert.False(k.revivalPanel.activeSelf || k.newGamePanel.activeSelf);
        // Reviving loads the scene for actualMap 3 and shows the HUD again.
        I("actualMap", 3); k.reviveJanusz();
        Assert.Equal("jama", Host.Scene);
        Assert.True(Ui.activeSelf);
        Assert.Equal(0, statsManager.type);
    }

    [Fact]
    public void Drink2SobersUpAndNewGameStarts()
    {
        I("money", 400); F("food", 100); I("drink2", 1);
        // With drink2 set, the first tick ends the game even though money and food are fine.
        Host.Run(1.1f);
        Assert.Equal("koniec", Host.Scene);
        koniecManager k = Koniec();
        Assert.Equal("Wytrzeźwiałeś", k.koniecReason.text);
        k.startNewGame();
        Assert.Equal("main", Host.Scene);
        Assert.Equal(1000, PlayerPrefs.GetInt("money"));
        Assert.True(Ui.activeSelf);
    }
}

public class LevelingTests : HudGame
{
    /// <summary>
    /// Each Text gets a parent Text because the money requirement colours its parent green, and the
    /// test reads that colour back.
    /// </summary>
    static Text T() { Text t = Text(); t.transform.SetParent(Text().transform); return t; }

    static levelingManager Leveling()
    {
        levelingManager l = Make<levelingManager>(m => { m.levelCounter = T(); m.xpCounter = T(); m.levelRequierment = T();
            m.moneyRequierment = T(); m.missionRequierment = T(); m.finilizeStatus = T(); m.missionLabel = T(); });
        Host.Frame(0.02f);
        return l;
    }

    [Fact]
    public void XpMakesLevelsAndUnmetNeedsRefuse()
    {
        // 160 xp becomes level 2 with 10 left, so level 1 took 150; money 25000 meets the 20000
        // need, but level 2 falls short of 5 and the mission is unfinished (red), so continuing is
        // refused.
        I("xp", 160); I("money", 25000);
        levelingManager l = Leveling();
        Assert.Equal(new[] { 2, 10 }, Ints("level", "xp"));
        Assert.Equal(new[] { "Poziom 2", "10/250", "2/5", "25000/20000", "Nieukończone", "Duma Wsi" }, Array.ConvertAll(new[] { l.levelCounter,
            l.xpCounter, l.levelRequierment, l.moneyRequierment, l.missionRequierment, l.missionLabel }, t => t.text));
        Assert.NotEqual(Color.green, l.levelRequierment.color);
        Assert.Equal(Color.green, l.moneyRequierment.transform.parent.GetComponent<Text>().color);
        Assert.Equal(Color.red, l.missionRequierment.color);
        l.continueJourney();
        I("isunlocked1", 1); l.continueJourney();
        Assert.Equal("NIE SPEŁNIASZ WYMAGAŃ!", Alert);
        Assert.Equal("", Host.Scene);
    }

    [Fact]
    public void ContinueJourneyPaysAndMovesOn()
    {
        statsManager.LoadUI(true);
        I("level", 5); I("money", 20000);
        levelingManager l = Leveling();
        // The first two calls each miss one need, first the unlock and then one coin; only the
        // third pays all 20000, sets actualMap to 1 and hides the HUD.
        l.continueJourney();
        I("isunlocked1", 1); I("money", 19999); l.continueJourney();
        I("money", 20000); l.continueJourney();
        Assert.Equal("tranzyt", Host.Scene);
        Assert.Equal(new[] { 0, 1 }, Ints("money", "actualMap"));
        Assert.False(Ui.activeSelf);
        // From map 3 with every need met, continuing goes to the end screen rather than to a
        // transit scene.
        I("actualMap", 3); I("level", 25); I("money", 100000000); I("isunlocked4", 1);
        Leveling().continueJourney();
        Assert.Equal("endScreen", Host.Scene);
    }
}

public class TransitTests : HudGame
{
    void Wait(float before, string scene, bool hud)
    {
        Host.Run(before - 0.1f);
        Assert.NotEqual(scene, Host.Scene);
        Host.Run(0.2f);
        Assert.Equal(scene, Host.Scene);
        Assert.Equal(hud, Ui.activeSelf);
    }

    [Fact]
    public void TransitFollowsTheMapAfterItsWait()
    {
        I("actualMap", 2); Make<loadTranzyt>();
        Wait(4, "sosnowiecT", true);
        // Hiding the HUD here lets the next two waits show that nextTranzyt leaves it off and that
        // nextScene turns it back on.
        statsManager.LoadUI(false);
        I("actualMap", 3); Make<nextTranzyt>();
        Wait(4, "jamaT", false);
        I("actualMap", 1); Make<nextScene>();
        Wait(3, "radom", true);
    }
}
