/*
 * Tests the computer and home-screen scripts: TV, wallpaper, paint canvas, system clock, torrents,
 * market, ads and the missions list. Each test builds its objects with Make and sets save keys in
 * PlayerPrefs. It then moves time on with Host.Frame or Host.Run and reads back sprites, texts,
 * colours and keys. Clicks go through OnMouseDown, and console output is read through Out.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TvTests : Game
{
    [Fact]
    public void ClickSwitchesOnAndOffChannelsChangeEvery1_5s()
    {
        var ch = new[] { new Sprite(), new Sprite(), new Sprite() };
        var tv = Make<tvControl>(t =>
        {
            t.blank = new Sprite(); t.transparent = new Sprite(); t.tvBG = ch;
            t.gameObject.AddComponent<SpriteRenderer>();
            // The channel renderer is the TV's first child, which is what GetChild(0) reads below.
            Program.Child(t.gameObject, "channel").AddComponent<SpriteRenderer>();
        });
        var screen = tv.GetComponent<SpriteRenderer>();
        var channel = tv.transform.GetChild(0).GetComponent<SpriteRenderer>();
        // The checks fall on either side of channel changes: one change by 1.4 s, the next before
        // 1.6 s, and another within the following 1.5 s, wrapping from the third channel to the
        // first.
        Host.Run(1.4f);
        Assert.Same(ch[1], channel.sprite);
        Host.Run(0.2f);
        Assert.Same(ch[2], channel.sprite);
        Host.Run(1.5f);
        Assert.Same(ch[0], channel.sprite);
        // The first click turns the set on, showing the transparent screen; the second turns it
        // off, back to the blank one.
        Click(tv);
        Assert.Same(tv.transparent, screen.sprite);
        Click(tv);
        Assert.Same(tv.blank, screen.sprite);
    }
}

public class WallpaperTests : Game
{
    [Fact]
    public void ShowsTheSavedOneAndAClickCyclesAndSavesIt()
    {
        // Saved index 1 must be shown after the first frame. Each click then steps 1 → 2 → 0,
        // wrapping, and writes the new index back to "wallpaper".
        PlayerPrefs.SetInt("wallpaper", 1);
        var w = new[] { new Sprite(), new Sprite(), new Sprite() };
        var screen = new GameObject("screen").AddComponent<SpriteRenderer>();
        var c = Make<changeWallpaper>(x => { x.wallpaper = w; x.screenWallpaper = screen.gameObject; });
        Host.Frame(0.02f);
        Assert.Same(w[1], screen.sprite);
        Click(c);
        Assert.Same(w[2], screen.sprite);
        Assert.Equal(2, PlayerPrefs.GetInt("wallpaper"));
        Click(c);
        Assert.Same(w[0], screen.sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("wallpaper"));
    }
}

public class PaintTests : Game
{
    [Fact]
    public void PaintsTheChosenColourErasesCloses()
    {
        // The tile is a prefab under an inactive parent. The expected count of 110 × 55 = 6050
        // tagged tiles leaves it out.
        var tile = new GameObject("tile") { tag = "tile" };
        tile.AddComponent<SpriteRenderer>();
        tile.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
        tile.transform.SetParent(Hidden().transform); // a prefab
        new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Make<generateCanvas>(g => g.tile = tile);
        Make<colorIt>();
        var paint = Make<paintManager>();
        Host.Frame(0.02f);
        var tiles = GameObject.FindGameObjectsWithTag("tile");
        Assert.Equal(110 * 55, tiles.Length);
        // Finds the generated tile nearest (0.2·k, 0) in world space. The 0.05 margin is a quarter
        // of the 0.2 tile size, so only one tile can match.
        SpriteRenderer At(int k) => tiles.Single(t => Vector3.Distance(t.transform.position, new Vector3(0.2f * k, 0)) < 0.05f).GetComponent<SpriteRenderer>();
        Action[] choose = { paint.chooseRedColor, paint.chooseBlueColor, paint.chooseGreenColor, paint.chooseYellowColor };
        Color[] colours = { Color.red, Color.blue, Color.green, Color.yellow };
        for (int k = 0; k < 4; k++)
        {
            choose[k]();
            // Screen point (640, 360) is expected to land on the tile at the world origin, and
            // each further 14.4 pixels on the next tile, 0.2 units along. For k = 2 that is
            // (668.8, 360) and tile (0.4, 0).
            var at = new Vector3(640 + 14.4f * k, 360);
            // With the pointer up the tile stays white; only once the pointer is pressed does the
            // tile take the chosen colour.
            Host.Pointer(at, false);
            Host.Frame(0.02f);
            Assert.Equal(Color.white, At(k).color);
            Host.Pointer(at, true);
            Host.Frame(0.02f);
            Assert.Equal(colours[k], At(k).color);
        }
        Host.Pointer(new Vector3(640, -100), true); // off the canvas
        Host.Frame(0.02f);
        // Erase must whiten every tile, including the four just painted.
        paint.Erase();
        Assert.All(tiles, t => Assert.Equal(Color.white, t.GetComponent<SpriteRenderer>().color));
        // Closing the paint screen returns to computerPulpit with the HUD's first child shown
        // again.
        paint.closePaint();
        Assert.Equal("computerPulpit", Host.Scene);
        Assert.True(Hud.transform.GetChild(0).gameObject.activeSelf);
    }
}

public class SystemInfoTests : Game
{
    [Fact]
    public void ShowsTheHudClockEverySecond()
    {
        Host.Run(0.5f);
        // 36905 s = 10 h (36000) + 15 min (900) + 5 s, hence 10:15:05.
        PlayerPrefs.SetInt("time", 36905);
        var t = Text();
        Make<systemInfoManager>(s => s.timeCounter = t);
        Host.Frame(0.02f);
        Assert.Equal("Czas : 10:15:05", t.text);
        // A new time is not shown half a second later. The text is refreshed once a second, and by
        // then the HUD's clock has added one, so 3605 becomes 3606 = 01:00:06.
        PlayerPrefs.SetInt("time", 3605);
        Host.Run(0.5f);
        Assert.Equal("Czas : 10:15:05", t.text);
        Host.Run(0.8f); // the HUD's clock ticked once
        Assert.Equal("Czas : 01:00:06", t.text);
    }
}

public class TorrentTests : Game
{
    /// <summary>
    /// Builds one torrent: a Text whose name is the file key, with the manager and a Button on a
    /// child of it, so Title reads the parent's colour.
    /// </summary>
    static torrentyManager Torrent(string title)
    {
        var t = Text();
        t.name = title;
        return Make<torrentyManager>(m => { m.gameObject.AddComponent<Button>(); m.transform.SetParent(t.transform); });
    }

    static Color Title(Component c) => c.transform.parent.GetComponent<Text>().color;

    [Fact]
    public void TakenAreGreyEachDownloadGivesOneEffectWithItsMessage()
    {
        NewGame();
        // A file already marked downloaded shows grey, with its button disabled.
        PlayerPrefs.SetInt("isDownloadedfile1", 1);
        var taken = Torrent("file1");
        Host.Frame(0.02f);
        Assert.Equal(Color.gray, Title(taken));
        Assert.False(taken.GetComponent<Button>().interactable);
        for (int n = 2; n < 10; n++)
        {
            Host.Run(4.1f); // the last alert is gone
            // Food is reset to 100 each round so its change is read against a known base. Money
            // and vodka are read just before the download.
            PlayerPrefs.SetFloat("food", 100);
            var file = Torrent("file" + n);
            Host.Frame(0.02f);
            Assert.Equal(Color.white, Title(file));
            int money = PlayerPrefs.GetInt("money");
            float vodka = PlayerPrefs.GetFloat("vodka");
            file.downloadTorrent();
            Assert.Equal(1, PlayerPrefs.GetInt("isDownloadedfile" + n));
            Assert.Equal(Color.gray, Title(file));
            Assert.False(file.GetComponent<Button>().interactable);
            // The switch has no default, so an alert outside these six throws and fails the test.
            // Each case gives the expected (money, food, vodka) change.
            var effect = Alert switch
            {
                "+500JC" => (500, 0f, 0f), "-350JC" => (-350, 0f, 0f), "+3 nachlania" => (0, 0f, 3f),
                "-2 nachlania" => (0, 0f, -2f), "+35 najedzenia" => (0, 35f, 0f), "-45 najedzenia" => (0, -45f, 0f),
            };
            Assert.Equal(effect, (PlayerPrefs.GetInt("money") - money, PlayerPrefs.GetFloat("food") - 100, PlayerPrefs.GetFloat("vodka") - vodka));
        }
        // After the eight downloads, for files 2 to 9, the scene is expected to be main.
        Assert.Equal("main", Host.Scene);
        Assert.Contains("play.google.com/store/apps/details?id=com.AlleLia.JanuszSimulator", Out(taken.dowloadJanuszSimulator));
    }
}

public class MarketTests : Game
{
    [Fact]
    public void FrozenPriceHoldsThawedItMoves10PercentEvery2s()
    {
        // A price of 1000 keeps the sums plain: each unit bought or sold moves 1000 JC.
        PlayerPrefs.SetInt("cjPrice", 1000);
        PlayerPrefs.SetInt("money", 1500000);
        Text amount = Text(), price = Text(), caption = Text();
        var m = Make<marketController>(x => { x.amount = amount; x.price = price; x.counter = Text(); x.freezeCaption = caption; });
        // While frozen, the price stays at 1000 through five seconds, and the caption offers to
        // thaw it.
        m.freezeAndDefreeze();
        Host.Run(5f);
        Assert.Equal("Odmróź kurs", caption.text);
        Assert.Equal(1000, PlayerPrefs.GetInt("cjPrice"));
        void Has(int cj, int money)
        {
            Assert.Equal(cj, PlayerPrefs.GetInt("cyberJanusz"));
            Assert.Equal(money, PlayerPrefs.GetInt("money"));
            Assert.Equal("x" + cj, amount.text);
        }
        m.buy();
        m.buy();
        Has(2, 1498000);
        // buyAll adds 1000 units for 1,000,000 JC. The second call is refused although 498,000 JC
        // remain.
        m.buyAll();
        m.buyAll(); // refused
        Has(1002, 498000);
        m.sell();
        Has(1001, 499000);
        // sellAll returns all 1001 units at 1000 each: 499,000 + 1,001,000 = 1,500,000. A later
        // sell with nothing held changes nothing, and a buy with 999 JC is refused.
        m.sellAll();
        Has(0, 1500000);
        m.sell();
        Has(0, 1500000);
        PlayerPrefs.SetInt("money", 999);
        m.buy();
        Has(0, 999);
        m.freezeAndDefreeze();
        Assert.Equal("Zamróź kurs", caption.text);
        int last = 1000, moves = 0;
        for (int s = 0; s < 20; s++)
        {
            // Each second the price stays within 10% of the one before, and the price text follows
            // it. At one change every 2 s, twenty seconds give ten chances to move.
            Host.Run(1f);
            int p = PlayerPrefs.GetInt("cjPrice");
            Assert.InRange(p, last * 0.9, last * 1.1);
            Assert.Equal(p + "JC", price.text);
            moves += p != last ? 1 : 0;
            last = p;
        }
        Assert.InRange(moves, 5, 10); // ten moves, each 0 with odds 1 in 100
    }
}

public class CommercialTests : Game
{
    [Fact]
    public void EachAdRewardsOnceAfterTheRewardedVideo()
    {
        // Four ads each pay once: money goes 1000 → 9000, and food and vodka 10 → 100.
        PlayerPrefs.SetInt("money", 1000);
        PlayerPrefs.SetFloat("food", 10);
        PlayerPrefs.SetFloat("vodka", 10);
        var c = Make<commercialManager>();
        Action all = () => { c.watchAd1(); c.watchAd2(); c.watchAd3(); c.watchAd4(); };
        // Splitting on the phrase gives one more piece than there are occurrences, hence the minus
        // one.
        Assert.Equal(4, Out(all).Split("Ad shown: rewardedVideo").Length - 1);
        Assert.Equal(9000, PlayerPrefs.GetInt("money"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("food"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("vodka"));
        PlayerPrefs.SetFloat("food", 10);
        // A second round shows no ad and pays nothing, even with food lowered again.
        Assert.Equal("", Out(all));
        Assert.Equal(9000, PlayerPrefs.GetInt("money"));
        Assert.Equal(10f, PlayerPrefs.GetFloat("food"));
    }

    [Fact]
    public void TheBannerRotatesEveryEightSeconds()
    {
        var ads = new[] { new Sprite(), new Sprite(), new Sprite() };
        var preview = new GameObject("preview").AddComponent<Image>();
        Make<changeAd>(a => { a.adImage = ads; a.adPreview = preview; });
        // The banner wraps over its three images: the second by 7.5 s, the third by 8.5 s, and the
        // first again by 16.5 s.
        Host.Run(7.5f);
        Assert.Same(ads[1], preview.sprite);
        Host.Run(1f);
        Assert.Same(ads[2], preview.sprite);
        Host.Run(8f);
        Assert.Same(ads[0], preview.sprite);
    }
}

public class MissionsListTests : Game
{
    [Fact]
    public void FinishedMissionsAreGreenWithTheirDates()
    {
        string[] names = { "DUMA WSI", "KRÓL ULICY", "BITWA O KARPIA", "GRA O WSZYSTKO" };
        // Mission i gets date "1.i", which its panel must show once the mission is done.
        for (int i = 1; i < 5; i++) PlayerPrefs.SetString("date" + i, "1." + i);
        for (int visit = 0; visit < 2; visit++)
        {
            // The first visit marks missions 2 and 4 done; the second also marks 1 and 3, so then
            // all four are done. Each visit builds fresh panels with title and date children.
            PlayerPrefs.SetInt("isunlocked" + (2 - visit), 1);
            PlayerPrefs.SetInt("isunlocked" + (4 - visit), 1);
            var panels = names.Select(n =>
            {
                var g = new GameObject(n);
                g.AddComponent<Image>();
                Program.Child(g, "title").AddComponent<Text>();
                Program.Child(g, "date").AddComponent<Text>();
                return g;
            }).ToArray();
            Make<missionsManager>(m => m.missionPanel = panels);
            Host.Frame(0.02f);
            for (int i = 0; i < 4; i++)
            {
                // Done panels show the name with a suffix, the date and green colours; the others
                // show empty texts and grey.
                bool done = PlayerPrefs.GetInt("isunlocked" + (i + 1)) == 1;
                Text title = panels[i].transform.GetChild(0).GetComponent<Text>();
                Assert.Equal(done ? names[i] + ":UKOŃCZONO" : "", title.text);
                Assert.Equal(done ? "1." + (i + 1) : "", panels[i].transform.GetChild(1).GetComponent<Text>().text);
                Assert.Equal(done ? new Color32(116, 255, 134, 100) : new Color32(199, 199, 199, 100), panels[i].GetComponent<Image>().color);
                Assert.Equal(done ? new Color32(7, 214, 0, 255) : new Color32(111, 111, 111, 255), title.color);
            }
        }
    }
}
