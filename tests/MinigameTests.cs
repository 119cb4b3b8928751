using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public abstract class Play : Game
{
    protected bool HudOn { get { return Hud.transform.GetChild(0).gameObject.activeSelf; } }
    protected static Image Img() { return new GameObject("img").AddComponent<Image>(); }
    protected static void Hit(Component c, GameObject other) { c.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other)); }
    protected static PointerEventData Ev() { return new PointerEventData(EventSystem.current); }
    protected static void Cam() { new GameObject("cam") { tag = "MainCamera" }.AddComponent<Camera>(); }
    protected static Text Counter()
    {
        var go = new GameObject("counter") { tag = "counter" };
        go.AddComponent<Animator>();
        return go.AddComponent<Text>();
    }
    protected static void Tap(float y = 0)
    {
        Host.Pointer(new Vector3(0, y, 0), true);
        Host.Frame(0.02f);
        Host.Pointer(new Vector3(0, y, 0), false);
        Host.Frame(0.02f);
    }
}

public class KibelTests : Play
{
    [Fact]
    public void ToiletFollowsThePointerScoresFireHitsAndPaysHalfInXp()
    {
        PlayerPrefs.SetInt("xp", 10);
        Click(Make<goKibel>());
        Assert.Equal("kibel", Host.Scene);
        Assert.False(HudOn);
        Cam();
        Text counter = Counter();
        var kibel = Make<kibelController>(k => { k.tag = "Fire"; k.transform.position = new Vector3(0, -4, 0); });
        Host.Pointer(new Vector3(1280, 0, 0), true);
        Host.Run(0.1f);
        Assert.Equal(new Vector3(6, -4, 0), kibel.transform.position);
        Host.Pointer(new Vector3(604, 0, 0), true);
        Host.Run(0.1f);
        Assert.Equal(-0.5f, kibel.transform.position.x, 3);
        Host.Pointer(Vector3.zero, false);
        Host.Run(0.1f);
        Assert.Equal(-0.5f, kibel.transform.position.x, 3);

        var shits = Enumerable.Range(0, 3).Select(i => Make<collectShit>()).ToList();
        Hit(shits[0], new GameObject("floor"));
        Assert.True(shits[0] != null);
        Assert.Equal("", counter.text);
        shits.ForEach(s => Hit(s, kibel.gameObject));
        Assert.Equal("3", counter.text);
        Assert.All(shits, s => Assert.True(s.gameObject == null));
        kibel.escapeKibel();
        Assert.Equal(11, PlayerPrefs.GetInt("xp"));
        Assert.Equal("bathroom", Host.Scene);
        Assert.True(HudOn);
    }
}

public class CebulaGameTests : Play
{
    [Fact]
    public void TwoClicksServeTheOnionPaddlesAndWallsBounceItAMissReloads()
    {
        Click(Make<goCebulaGame>());
        Assert.Equal("cebulaGame", Host.Scene);
        Assert.False(HudOn);
        Cam();
        GameObject v = new GameObject("v"), h = new GameObject("h");
        foreach (var w in new[] { v, h, v, h }) w.AddComponent<BoxCollider2D>();
        Make<locateColliders>(l => { l.vertical = v; l.horizontal = h; });
        Assert.Equal(-5f, v.GetComponents<BoxCollider2D>()[1].offset.y, 3);
        Assert.Equal(7.689f, h.GetComponents<BoxCollider2D>()[0].offset.x, 3);

        var ball = Make<moveOnion>(b => { b.tag = "ball"; b.gameObject.AddComponent<Rigidbody2D>(); });
        var rb = ball.GetComponent<Rigidbody2D>();
        var btn = new GameObject("start");
        var lose = Make<loseCollider>(l => l.btn = btn);
        var player = Make<controlPlayer>();
        var cpu = Make<movePaddle>(p => p.ball = ball.transform);
        var wall = Make<bounceCollider>();
        Tap(720);
        Host.Run(0.1f);
        Assert.Equal(Vector3.zero, ball.transform.position);
        Assert.True(btn.activeSelf);
        Assert.Equal(3f, player.transform.position.y);
        Tap(720);
        Host.Run(0.1f);
        Assert.Equal(new Vector2(-10, -10), rb.velocity);
        Assert.True(ball.transform.position.y < -1);
        Assert.Equal(-7.689f, cpu.transform.position.x, 3);
        Assert.Equal(ball.transform.position.y, cpu.transform.position.y);
        Assert.False(btn.activeSelf);

        Hit(wall, ball.gameObject);
        Hit(player, ball.gameObject);
        Host.Frame(0.02f);
        Assert.Equal(new Vector2(10, 10), rb.velocity);
        Hit(cpu, ball.gameObject);
        Host.Frame(0.02f);
        Assert.Equal(new Vector2(-10, 10), rb.velocity);

        Hit(lose, ball.gameObject);
        Assert.True(ball.gameObject == null);
        var again = Make<moveOnion>(b => b.gameObject.AddComponent<Rigidbody2D>());
        btn = new GameObject("start");
        Make<loseCollider>(l => l.btn = btn);
        btn.SetActive(false);
        Host.Run(0.1f);
        Assert.Equal(Vector3.zero, again.transform.position);
        Assert.True(btn.activeSelf);
    }
}

public class RobberyTests : Play
{
    static ControlTracktorNight Tractor(float x)
    {
        return Make<ControlTracktorNight>(c =>
        {
            c.tag = "Traktor";
            c.transform.position = new Vector3(x, 0, 0);
            Program.Child(c.gameObject, "wheelB");
            Program.Child(c.gameObject, "wheelS");
            c.gameObject.AddComponent<Rigidbody2D>();
            c.line = Img();
            c.pointer = Img();
            Program.Child(c.pointer.gameObject, "percent").AddComponent<Text>();
            c.hpDisplay = Text();
        });
    }

    [Fact]
    public void TheRobberyNeedsLevelThree()
    {
        Click(Make<goTraktor>());
        Assert.Equal("TracktorRobbery", Host.Scene);
        Assert.False(HudOn);
        var low = Make<RobberyManager>(r => r.LevelRequieredText = Text());
        Host.Frame(0.02f);
        Assert.Equal(Color.red, low.LevelRequieredText.color);
        low.LetsBegin();
        Assert.Equal("MASZ ZA NISKI POZIOM", Alert);
        Assert.Equal("TracktorRobbery", Host.Scene);
        PlayerPrefs.SetInt("level", 3);
        var ok = Make<RobberyManager>(r => r.LevelRequieredText = Text());
        Host.Frame(0.02f);
        Assert.Equal(Color.green, ok.LevelRequieredText.color);
        ok.LetsBegin();
        Assert.Equal("SomsiadEscape", Host.Scene);
    }

    [Fact]
    public void FiveClicksOfTalkStartTheEscapeAndTheFinishWinsDumaWsi()
    {
        var ui = Hidden();
        var back = Program.Child(Program.Child(ui, "panel"), "back").AddComponent<DestroyItself>();
        var obj = new[] { "a", "b", "c", "d" }.Select(n => new GameObject(n) { tag = "Finish" }).ToArray();
        obj[3].AddComponent<Rigidbody2D>();
        var talk = Make<TalkSomsiadController>(t =>
        {
            t.talkerImgS = Img(); t.talkerImgJ = Img(); t.talkerSpeachS = Text(); t.talkerSpeachJ = Text(); t.EscapeUI = ui;
            var g = t.gameObject.AddComponent<ObjectGenerator>();
            g.enabled = false;
            g.obj = obj;
        });
        var tractor = Tractor(-980);
        Tap();
        Host.Run(0.5f);
        Assert.Equal("KURŁA! GDZIE MÓJ TRAKTOR?!", talk.talkerSpeachS.text);
        for (int i = 0; i < 4; i++) Tap();
        Assert.Equal("O KURŁA! SZWAGIER SPIE#%*AMY!!", talk.talkerSpeachJ.text);
        Assert.Equal(-980f, tractor.transform.position.x);
        Tap();
        Assert.True(ui.activeSelf);
        Assert.False(talk.talkerImgJ.gameObject.activeSelf || talk.talkerImgS.gameObject.activeSelf);
        Host.Run(2.5f);

        float x = tractor.transform.position.x;
        Assert.InRange(x, -1001f, -999f);
        Assert.Equal((4 - x) / 1000, tractor.line.fillAmount, 4);
        Assert.StartsWith("100", tractor.pointer.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(10, GameObject.FindGameObjectsWithTag("Finish").Length);
        Assert.Equal(1, PlayerPrefs.GetInt("isunlocked1"));
        Assert.Equal("ODBLOKOWANO TRAKTOR", Alert);
        Assert.Equal(DateTime.Now.Day + "." + DateTime.Now.Month, PlayerPrefs.GetString("date1"));
        Assert.Equal(150f, PlayerPrefs.GetFloat("max"));

        var hay = Make<HaystackColliding>(s => s.hitEffect = new GameObject("fx"));
        Hit(hay, tractor.gameObject);
        Assert.Equal("279hp", tractor.hpDisplay.text);
        Assert.True(hay.gameObject == null);
        hay = Make<HaystackColliding>();
        Click(hay);
        Assert.True(hay.gameObject == null);
        back.GoMainP();
        Assert.Equal("main", Host.Scene);
        Assert.True(HudOn);
    }

    [Fact]
    public void TheRoadIsLaidAheadAndClearedBehindTheTractor()
    {
        var tractor = Tractor(-100);
        var ground = new GameObject("ground") { tag = "Respawn" };
        ground.AddComponent<DestroyRoad>();
        var cam = Make<GenerateTerrain>(g => { g.groundElement = ground; g.tree = new GameObject("tree"); g.playerTracktor = tractor.transform; });
        Host.Run(0.04f);
        Assert.Equal(new Vector3(-100, 0, -10), cam.transform.position);
        var road = GameObject.FindGameObjectsWithTag("Respawn").Select(g => g.transform.position.x).ToList();
        Assert.Equal(-86f, road.Max());
        Assert.Equal(-3998f, road.Min());
        Assert.Equal(1957, road.Count);
    }

    [Fact]
    public void TheTractorBrokenByHaystacksRestartsTheEscape()
    {
        var tractor = Tractor(0);
        Host.Frame(0.02f);
        var fx = new GameObject("fx");
        for (int i = 0; i < 279; i++) Hit(Make<HaystackColliding>(s => s.hitEffect = fx), tractor.gameObject);
        Assert.Equal("1hp", tractor.hpDisplay.text);
        Assert.Equal("", Host.Scene);
        Hit(Make<HaystackColliding>(s => s.hitEffect = fx), tractor.gameObject);
        Assert.Equal("SomsiadEscape", Host.Scene);
        Assert.True(tractor.gameObject == null);
    }
}

public class TractorWorkTests : Play
{
    [Fact]
    public void TheBucketUpgradeRaisesTheHayPerBaleThatTheTractorCollectsForTheBarn()
    {
        PlayerPrefs.SetInt("money", 5000);
        PlayerPrefs.SetInt("tracktorUpgradeB", 2);
        PlayerPrefs.SetInt("tracktorUpgradeE", 5);
        PlayerPrefs.SetFloat("speedT", 10);
        var m = Make<tracktorWorkplaceManager>(w => { w.engineCost = Text(); w.bucketCost = Text(); });
        Host.Frame(0.02f);
        Assert.Equal("Ulepsz wiadro(5000JC)", m.bucketCost.text);
        Assert.Equal(Color.green, m.bucketCost.color);
        Assert.Equal("Silnik Ulepszony", m.engineCost.text);
        m.upgradeEngine();
        Assert.Equal(5000, PlayerPrefs.GetInt("money"));
        m.upgradeBucket();
        m.upgradeBucket();
        Host.Frame(0.02f);
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
        Assert.Equal(3, PlayerPrefs.GetInt("tracktorUpgradeB"));
        Assert.Equal(8, PlayerPrefs.GetInt("valueT"));
        Assert.Equal("Ulepsz wiadro(10000JC)", m.bucketCost.text);
        Assert.Equal(Color.red, m.bucketCost.color);
        m.plowField();
        Assert.Equal("tractorGame", Host.Scene);
        Assert.False(HudOn);

        Text counter = Counter();
        var t = Make<ControlTracktor>(c =>
        {
            c.tag = "Traktor";
            for (int i = 0; i < 3; i++) Program.Child(c.gameObject, "part");
            c.gameObject.AddComponent<BoxCollider2D>();
            c.gameObject.AddComponent<BoxCollider2D>();
            c.gameObject.AddComponent<Rigidbody2D>();
            c.gameObject.AddComponent<SpriteRenderer>();
        });
        moveLeft left = Make<moveLeft>();
        moveRight right = Make<moveRight>();
        var bale = new GameObject("bale") { tag = "hay" };
        bale.AddComponent<collectHay>().collectCanvas = new GameObject("fx");
        Program.Child(bale.GetComponent<collectHay>().collectCanvas, "text").AddComponent<Text>();
        Make<HayBaleGenerator>(g => g.HayBalePrefab = bale);
        left.OnPointerDown(Ev());
        Host.Run(1.2f);
        Assert.Equal(-11.8f, t.transform.position.x, 1);
        left.OnPointerUp(Ev());
        right.OnPointerDown(Ev());
        Host.Run(0.2f);
        right.OnPointerUp(Ev());
        Assert.Equal(-10.2f, t.transform.position.x, 1);
        Assert.True(t.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal(-0.25f, t.GetComponent<BoxCollider2D>().offset.x);

        var bales = GameObject.FindGameObjectsWithTag("hay").Where(g => g != bale).ToList();
        Assert.Equal(2, bales.Count);
        bales.ForEach(b => Hit(b.transform, t.gameObject));
        Assert.Equal("16", counter.text);
        Assert.Equal(4, PlayerPrefs.GetInt("xp"));
        Assert.All(bales, b => Assert.True(b == null));
        Make<escapeTracktor>().ExitTraktor();
        Assert.Equal(16, PlayerPrefs.GetInt("siano"));
        Assert.Equal("main", Host.Scene);
        Assert.True(HudOn);
    }
}

public class BarnTests : Play
{
    [Fact]
    public void HaySellsForEightOnePerStepWhileHeldOrAllAtOnce()
    {
        PlayerPrefs.SetInt("siano", 7);
        Click(Make<goStodola>());
        Assert.Equal("stodola", Host.Scene);
        var shown = Make<stodolaController>(s => s.sianoCounter = Text());
        var sell = Make<sellSiano>();
        sell.OnPointerDown(Ev());
        Host.Run(0.1f);
        sell.OnPointerUp(Ev());
        Host.Run(0.1f);
        Assert.Equal("2", shown.sianoCounter.text);
        Assert.Equal(40, PlayerPrefs.GetInt("money"));
        var all = Make<sellAll>();
        all.sellIt();
        Assert.Equal(0, PlayerPrefs.GetInt("siano"));
        Assert.Equal(56, PlayerPrefs.GetInt("money"));
        Assert.Equal("Sprzedano wszystko!", Alert);
        Host.Run(4.1f);
        all.sellIt();
        Assert.Equal("Nie masz siana!", Alert);
        sell.OnPointerDown(Ev());
        Host.Run(0.1f);
        Assert.Equal(56, PlayerPrefs.GetInt("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("siano"));
    }
}

public class BenchTests : Play
{
    [Fact]
    public void BenchDrinksSleepsSellsAndABeerWithoutFoodEndsTheGame()
    {
        NewGame();
        Click(Make<goBench>());
        Assert.Equal("bench", Host.Scene);
        var b = Make<benchManager>();
        b.drinkPiwko();
        Assert.Equal(90f, PlayerPrefs.GetFloat("food"));
        Assert.Equal(120f, PlayerPrefs.GetFloat("vodka"));
        b.sleepOnBench();
        Assert.Equal(100f, PlayerPrefs.GetFloat("food"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("vodka"));
        Assert.Equal(750, PlayerPrefs.GetInt("money"));
        b.sellSzlugi();
        Assert.Equal(Alert == null ? 950 : 0, PlayerPrefs.GetInt("money"));
        Assert.Equal(11, PlayerPrefs.GetInt("xp"));
        PlayerPrefs.SetFloat("food", 10);
        b.drinkPiwko();
        Assert.Equal("koniec", Host.Scene);
        Assert.Equal(50f, PlayerPrefs.GetFloat("food"));
    }
}

public class UpTests : Play
{
    [Fact]
    public void WorkPaysByTheUpLevelLevelsUpAndCostsFood()
    {
        NewGame();
        PlayerPrefs.SetInt("usXp", 90);
        Click(Make<goUp>());
        Assert.Equal("up", Host.Scene);
        var up = Make<upManager>(u => { u.earningsDisplayL = Text(); u.earningsDisplayM = Text(); u.earningsDisplayR = Text(); u.levelDisplay = Text(); u.levelBar = Img(); });
        Host.Frame(0.02f);
        Assert.Equal("POZIOM  -  0", up.levelDisplay.text);
        Assert.Equal(0.9f, up.levelBar.fillAmount);
        Assert.Equal("1200", up.earningsDisplayR.text);
        up.workL();
        Assert.Equal(1400, PlayerPrefs.GetInt("money"));
        Assert.Equal(80f, PlayerPrefs.GetFloat("food"));
        Assert.Equal(30, PlayerPrefs.GetInt("xp"));
        Assert.Equal("POZIOM  -  1", up.levelDisplay.text);
        Assert.Equal("2400", up.earningsDisplayR.text);
        up.workL();
        Assert.Equal(2200, PlayerPrefs.GetInt("money"));
        Assert.Equal(10 / 150f, up.levelBar.fillAmount);
        up.workR();
        Assert.Equal("koniec", Host.Scene);
        Assert.Equal(3450, PlayerPrefs.GetInt("money"));
    }
}

public class WorkshopTests : Play
{
    [Fact]
    public void PlatesByznesAndOneLoanThatTheHudRepays()
    {
        NewGame();
        Click(Make<goWorkshopSzwagier>());
        Assert.Equal("workshopSzwagier", Host.Scene);
        var w = Make<workshopSzwagierManager>();
        w.makeLeweRejestracje();
        Assert.Equal(5000, PlayerPrefs.GetInt("money"));
        Assert.Equal(70f, PlayerPrefs.GetFloat("vodka"));
        w.makeByznes();
        Assert.Equal(5000, PlayerPrefs.GetInt("money"));
        w.loanPiniunszki();
        w.loanPiniunszki();
        Assert.Equal("NAJPIERW PINIUNSZKI CWANIACZKU!", Alert);
        Assert.Equal(105000, PlayerPrefs.GetInt("money"));
        w.makeByznes();
        Assert.Equal(25000, PlayerPrefs.GetInt("money"));
        Assert.Equal(184, PlayerPrefs.GetInt("xp"));
        Host.Run(1.1f);
        Assert.Equal(24500, PlayerPrefs.GetInt("money"));
        Assert.Equal(199, PlayerPrefs.GetInt("installment"));
    }
}
