/*
 * Plays the Tico race, karp battle, monument, jama weather, mil battle and moonshine missions,
 * plus rotating scenery, checking the unlock flag, date and alert each mission leaves. Missions
 * adds the shared helpers: Clones finds spawned copies by the "(Clone)" name suffix that
 * instantiation gives them, Hit sends a collision message from one object to another, and Won
 * checks a mission's flag, date and alert. Classes with static game state reset it in their
 * constructors.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Xunit.Assert;
using P = UnityEngine.PlayerPrefs;

public abstract class Missions : Game
{
    protected static GameObject Obj(string tag = "Untagged") => new GameObject(tag) { tag = tag };
    protected static GameObject[] Clones(string tag) => GameObject.FindGameObjectsWithTag(tag).Where(g => g.name.EndsWith("(Clone)")).ToArray();
    protected static void Hit(GameObject to, GameObject by, string m = "OnCollisionEnter2D") => to.SendMessage(m, new Collision2D(by));
    /// <summary>
    /// Even steps press and odd steps release, so Clicks(20) makes ten presses over twenty 0.02 s
    /// frames.
    /// </summary>
    protected static void Clicks(int n) { for (int i = 0; i < n; i++) { Host.Pointer(Vector3.zero, i % 2 == 0); F(); } }
    protected static void F() => Host.Frame(0.02f);
    protected static int I(string key) => P.GetInt(key);
    /// <summary>
    /// Compares everything as one tuple, so a failure shows the flag, the day.month stamp and the
    /// alert together.
    /// </summary>
    protected static void Won(int n, string alert) => Equal((1, DateTime.Now.Day + "." + DateTime.Now.Month, alert), (I("isunlocked" + n), P.GetString("date" + n), Alert));
}

public class TicoRaceTests : Missions
{
    Text req; GameObject start, panel; Transform szw;

    driveTico Tico(int level)
    {
        P.SetInt("level", level);
        req = Text(); start = Obj(); panel = Hidden(); szw = Obj().transform;
        // The back and skip buttons share one object; one frame runs before the level requirement
        // is read.
        var t = Make<driveTico>(d => { d.szwagier = szw; d.startBtn = start; d.backBtn = d.skipBtn = Obj(); d.surePanel = panel; d.levelRequierments = req; });
        F();
        return t;
    }

    [Fact]
    public void LowLevelThenSkipAndAdWin()
    {
        var t = Tico(7);
        // At level 7, skipping, racing and clicking do nothing beyond the low-level alert: the
        // requirement is red, the car stays at x 0 and the sure panel stays shut.
        t.skipMission();
        t.letTheBetterOneWin();
        Clicks(20);
        Equal(("MASZ ZA NISKI POZIOM!", Color.red, 0f), (Alert, req.color, t.transform.position.x));
        True(start.activeSelf && !panel.activeSelf);
        P.SetInt("level", 8);
        t.skipMission();
        True(panel.activeSelf);
        t.refuse();
        False(panel.activeSelf);
        // The 4 s wait outlasts the earlier alert, so the win alert can be shown.
        Host.Run(4f);
        t.accept();
        Won(2, "ZOSTAŁEŚ KRÓLEM ULICY!");
    }

    [Fact]
    public void ClicksWin()
    {
        var t = Tico(8);
        t.letTheBetterOneWin();
        True(req.color == Color.green && !start.activeSelf);
        // Clicks in rounds of 20 frames until the unlock is set, with at most 200 rounds; the win
        // leaves the car past x -1150 and szwagier short of it.
        for (int i = 0; i < 200 && I("isunlocked2") == 0; i++) Clicks(20);
        True(t.transform.position.x <= -1150 && szw.position.x > -1150);
        Won(2, "ZOSTAŁEŚ KRÓLEM ULICY!");
    }

    [Fact]
    public void LostAndReset()
    {
        var t = Tico(8);
        t.letTheBetterOneWin();
        Clicks(10);
        True(t.transform.position.x < 0);
        // With no more clicks the race is lost; the test waits up to 1500 frames of 0.1 s for the
        // start button to return, then expects both cars back at their start positions.
        for (int i = 0; i < 1500 && !start.activeSelf; i++) Host.Frame(0.1f);
        Equal(("SZWAGIER WYGRAŁ!", 0), (Alert, I("isunlocked2")));
        Equal((new Vector3(0, -1.8f), new Vector3(0, -0.6f)), (t.transform.position, szw.position));
    }

    [Fact]
    public void SpawnerAndRoad()
    {
        var s = Make<ticoSpawner>();
        Host.Run(5.4f);
        Equal(new Vector3(-15, -3.5f), s.transform.position);
        Func<string, GameObject> p = tag => Obj(tag).AddComponent<SpriteRenderer>().gameObject;
        Make<generateRoad>(g => { g.road = p("road"); g.wall = g.building = p("b"); });
        F();
        var road = Clones("road").Select(r => r.GetComponent<SpriteRenderer>()).ToArray();
        // One frame generates 200 road pieces; the last is at x -1980 and flipped, while the one
        // before it is not.
        Equal((200, -1980f, true, false), (road.Length, road[199].transform.position.x, road[199].flipX, road[198].flipX));
    }
}

public class KarpBattleTests : Missions
{
    Text left, time;

    public KarpBattleTests()
    {
        // karpsLeft is static and would carry over between tests, so it is reset here; xUnit
        // builds a new instance for each test, which runs this constructor first.
        karpBattleManager.karpsLeft = 50;
        Cam();
        var karp = Make<collectKarp>(k => { k.bloodEffect = Obj("blood"); k.tag = "karp"; }).gameObject;
        Make<karpSpawner>(s => s.karp = karp);
        Make<karpBattleManager>(m => { m.karpsLeftCounter = left = Text(); m.timeCounter = time = Text(); });
    }

    static checkKarp Check()
    {
        var k = Make<checkKarp>(x => { x.karpLevelRequierment = Text(); x.karp = Obj(); });
        F();
        return k;
    }

    [Fact]
    public void FiftyClickedWin()
    {
        // Clicks every spawned karp each frame until the unlock is set, for at most 1500 frames;
        // after the win, checkKarp is expected to remove its karp and text.
        for (int i = 0; i < 1500 && I("isunlocked3") == 0; i++)
        {
            foreach (var k in Clones("karp")) Click(k.transform);
            F();
        }
        Equal("POZOSTAŁO: 0", left.text);
        Won(3, "MASZ KARPIA NA ŚWIĘTA!");
        var c = Check();
        True(c.karp == null && c.karpLevelRequierment == null);
    }

    [Fact]
    public void LowLevelAndTimeOutReset()
    {
        P.SetInt("level", 11);
        // Level 11 shows the requirement in red. After 1 s two karps exist, and clicking both
        // brings the count to 48.
        Equal(Color.red, Check().karpLevelRequierment.color);
        Host.Run(1f);
        var karps = Clones("karp");
        Equal(2, karps.Length);
        foreach (var k in karps) Click(k.transform);
        F();
        Equal("POZOSTAŁO: 48", left.text);
        // By about 25.5 s the timer shows red at size 60; 5 s more ends the battle with the loss
        // alert, puts karpsLeft back at 50 and unlocks nothing.
        Host.Run(24.5f);
        InRange(Clones("karp").Length, 2, 3);
        True(time.color == Color.red && time.fontSize == 60);
        Host.Run(5f);
        Equal(("DOSTAŁEŚ W RYJ KARPIEM!", "POZOSTAŁO: 50", 0), (Alert, left.text, I("isunlocked3")));
    }
}

public class MonumentTests : Missions
{
    [Fact]
    public void LastBribeTheftLootTimeOut()
    {
        // With bribe at 8, the next bribe costs 2500000 and the chance shows +90%; with 5000 money
        // neither bribing nor stealing goes ahead.
        P.SetInt("bribe", 8); P.SetInt("money", 5000);
        Text[] t = { Text(), Text(), Text(), Text(), Text() };
        var m = Make<monumentManager>(x => { x.bribeCost = t[0]; x.chanceDisplay = t[1]; x.extraTime = t[2]; x.extraChance = t[3]; x.bribeDisplay = t[4]; });
        F();
        Equal("-2500000JC", t[0].text);
        StartsWith("+90% SZANSY", t[1].text);
        m.giveBribe();
        m.stealPomnik();
        Equal(("ZA TYLE TO MI SIĘ NAWET RĘKI NIE OPŁACA PODNOSIĆ", "", 8), (Alert, Host.Scene, I("bribe")));
        // 2600000 pays the bribe up to 9, leaving 100000; after the 4 s wait clears the alert, a
        // further bribe only alerts, only the chance display stays visible, and stealing then
        // loads pomnik and takes all money.
        P.SetInt("money", 2600000);
        m.giveBribe();
        Host.Run(4f);
        m.giveBribe();
        Equal((9, 100000, "NI MA KOMU DAĆ W ŁAPĘ!"), (I("bribe"), I("money"), Alert));
        True(t.Take(4).All(x => x.gameObject.activeSelf == (x == t[1])));
        StartsWith("Strażnika zwinęła policja", t[4].text);
        m.stealPomnik();
        Equal(("pomnik", 0), (Host.Scene, I("money")));
        Cam();
        var popup = Obj("popup");
        Program.Child(popup, "text").AddComponent<Text>();
        Program.Child(popup, "icon").AddComponent<Image>();
        var r = Make<collectReward>(c => { c.rewardPopup = popup; c.rewardIcon = new Sprite[6]; c.timeCounter = Text(); });
        F();
        Click(r);
        // The test totals the loot as these prefs plus money in units of 10000, and the popup text
        // starts with that total.
        int loot = new[] { "cyberJanusz", "xp", "v1", "v2", "v3" }.Sum(I) + I("money") / 10000;
        InRange(loot, 10, 19);
        StartsWith("+" + loot, Clones("popup").Single().transform.GetChild(0).GetComponent<Text>().text);
        // The pomnik scene still stands at 98 s and has moved to sosnowiec by 100 s.
        Host.Run(98f, 0.5f);
        Equal("pomnik", Host.Scene);
        Host.Run(2f, 0.5f);
        Equal("sosnowiec", Host.Scene);
    }
}

public class JamaTests : Missions
{
    [Fact]
    public void ThunderOnionRainBonusAndBuildings()
    {
        var cebula = Make<takeCebula>(c => { c.cebulaEffect = Obj("effect"); c.tag = "cebula"; }).gameObject;
        var b = new[] { 0, 1, 2, 3 }.Select(i => Obj().AddComponent<BoxCollider2D>()).ToArray();
        var cap = Text();
        var w = Make<jamaWeather>(j => { j.thunder = Obj("thunder"); j.thunderLight = Obj().AddComponent<Animator>().gameObject; j.cebula = cebula; j.buildings = b.Select(x => x.gameObject).ToArray(); j.activateCaption = cap; });
        // No cebula falls in the first second; with drink4 active the rain has begun by 4.1 s,
        // with 2 to 4 thunder clones and 14 to 16 cebula.
        Host.Run(1f);
        Empty(Clones("cebula"));
        P.SetInt("drink4", 1); P.SetInt("drinkTimer4", 60);
        Host.Run(3.1f);
        InRange(Clones("thunder").Length, 2, 4);
        var rain = Clones("cebula");
        InRange(rain.Length, 14, 16);
        P.SetInt("money", 5); P.SetFloat("food", 10);
        // One cebula click brings money to 100005, vodka to 200, food to 160, cyberJanusz to 2000
        // and tires to 256, removes that cebula and leaves one effect.
        Click(rain[0].transform);
        Equal((100005, 200f, 160f, 2000, 256), (I("money"), P.GetFloat("vodka"), P.GetFloat("food"), I("cyberJanusz"), I("tires")));
        Equal((rain.Length - 1, 1), (Clones("cebula").Length, Clones("effect").Length));
        // activateBuildings toggles: the first call disables every building collider and shows the
        // Aktywuj caption, and the second undoes both.
        w.activateBuildings();
        True(cap.text == "Aktywuj budynki" && b.All(x => !x.enabled));
        w.activateBuildings();
        True(cap.text == "Dezaktywuj budynki" && b.All(x => x.enabled));
    }
}

public class MilBattleTests : Missions
{
    milMovement mil; januszFighter janusz; Image bar, hp; GameObject laser;

    public MilBattleTests()
    {
        // Both health values are static, so each test sets them again to 2000 for mil and 200 for
        // januszFighter.
        milMovement.health = 2000f; januszFighter.hp = 200f;
        Cam();
        var onion = Make<hitMil>(h => { h.shootEffect = Obj(); h.tag = "onion"; h.gameObject.AddComponent<Rigidbody2D>(); }).gameObject;
        hp = Obj().AddComponent<Image>(); bar = Obj().AddComponent<Image>();
        janusz = Make<januszFighter>(j => { j.hpBar = hp; j.onionBullet = onion; j.tag = "Player"; Program.Child(j.gameObject, "gun"); });
        var thunder = Obj("thunder").AddComponent<SpriteRenderer>().gameObject;
        thunder.AddComponent<BoxCollider2D>(); Program.Child(thunder, "bolt");
        laser = Hidden(); laser.tag = "laser";
        mil = Make<milMovement>(m =>
        {
            m.tag = "mil"; m.gameObject.AddComponent<BoxCollider2D>(); m.gameObject.AddComponent<SpriteRenderer>();
            m.thunderAttack = thunder; m.player = janusz.transform; m.laserFire = laser.transform; m.broomLight = Obj().AddComponent<Animator>().gameObject;
            m.winEffect = m.handR = m.platform = m.thunderSound = m.laserFilter = Obj(); m.handL = Obj();
            m.laserPos = Obj().AddComponent<LineRenderer>().transform; m.healthBar = bar;
        });
    }

    /// <summary>
    /// Counts onion clones sent into mil, frame by frame, until max hits, until mil's collider
    /// turns off, or for at most 3000 frames.
    /// </summary>
    int Shoot(int max)
    {
        int n = 0;
        for (int i = 0; i < 3000 && n < max && mil.GetComponent<BoxCollider2D>().enabled; i++)
        {
            F();
            foreach (var o in Clones("onion")) { Hit(o, mil.gameObject); n++; }
        }
        return n;
    }

    [Fact]
    public void OnionsWin()
    {
        // Exactly 100 hits end mil; the unlock comes 2.1 s later, once mil is destroyed and the
        // HUD audio is back at volume 1.
        Equal(100, Shoot(1000));
        True(mil.handL == null && !mil.GetComponent<SpriteRenderer>().enabled && I("isunlocked4") == 0);
        Host.Run(2.1f);
        True(mil.gameObject == null && Hud.GetComponent<AudioSource>().volume == 1);
        Won(4, "DOKONAŁEŚ NIEMOŻLIWEGO!");
    }

    [Fact]
    public void JanuszDiesAndMilHeals()
    {
        // Ten hits leave mil's bar at 0.9, in line with the 100 hits a win needs; one laser
        // contact brings janusz to about 0.991.
        Shoot(10);
        F();
        Hit(janusz.gameObject, laser, "OnCollisionStay2D");
        F();
        Equal((0.9f, 0.991f), (bar.fillAmount, (float)Math.Round(hp.fillAmount, 3)));
        // Thunder hits go on until an alert appears; once janusz falls, both bars are full again
        // and nothing is unlocked.
        for (int i = 0; i < 3000 && Alert == null; i++)
        {
            F();
            foreach (var t in Clones("thunder").Where(t => t.GetComponent<BoxCollider2D>() != null)) Hit(janusz.gameObject, t);
        }
        Equal("BUHAHAHAHA ZINCIU!", Alert);
        F();
        True(bar.fillAmount == 1 && hp.fillAmount == 1 && I("isunlocked4") == 0);
    }

    [Fact]
    public void OnionAttackLerpsToPlayer()
    {
        var o = Make<onionAttack>(a => a.transform.position = new Vector3(5, 6));
        float last = 10;
        // The distance to janusz must shrink every frame and be almost zero after 50 frames.
        for (int i = 0; i < 50; i++)
        {
            F();
            float d = Vector3.Distance(o.transform.position, janusz.transform.position);
            True(d < last);
            last = d;
        }
        True(last < 0.001f);
    }
}

public class MoonshineTests : Missions
{
    [Fact]
    public void CookDoubledByDrink3AndGameOver()
    {
        NewGame(); Cam();
        P.SetInt("production", 16);
        var c = Make<letsCook>(l => l.bimberEffect = Obj("bimber"));
        // A cook with production 16 adds 16 bimber and 2 xp; with drink3 set the second cook adds
        // 32, and with vodka set to 10 the game ends with money at 750 and the HUD hidden.
        Click(c);
        Equal((16, 2, 85f, 90f, "main"), (I("bimber"), I("xp"), P.GetFloat("food"), P.GetFloat("vodka"), Host.Scene));
        P.SetInt("drink3", 1); P.SetFloat("vodka", 10);
        Click(c);
        Equal((48, "koniec", 750), (I("bimber"), Host.Scene, I("money")));
        False(Hud.transform.GetChild(0).gameObject.activeSelf);
    }
}

public class SceneryTests : Missions
{
    [Fact]
    public void TurnEachFrame()
    {
        Transform[] t = { Make<rotateAxe>().transform, Make<rotateBg>().transform, Make<rotateBorder>().transform, Make<rotateMill>().transform };
        // Transform.right.y is the sine of the z rotation, so after two 0.1 s frames each object's
        // angle is checked against 100, 4, 5 and 2 degrees.
        Host.Frame(0.1f); Host.Frame(0.1f);
        double[] deg = { 100, 4, 5, 2 };
        for (int i = 0; i < 4; i++) Equal(Math.Sin(deg[i] * Math.PI / 180), t[i].right.y, 4);
    }
}
