/*
 * Plays each minigame and workplace scene through simulated pointer input, collision messages and
 * time, checking movement, scores, prices and the prefs each scene writes back. Play adds the
 * shared helpers: pref readers, bare Image objects, a counter Text tagged counter with an
 * Animator, Hit, which sends OnCollisionEnter2D to a component's object, and Tap, a press and
 * release at one height with a frame after each. Several tests enter through the scene's go
 * button, build its components with Make, drive them, then leave and check that the HUD is back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Xunit.Assert;

public abstract class Play : Game
{
    protected bool HudOn { get { return Hud.transform.GetChild(0).gameObject.activeSelf; } }
    protected static int I(string key) { return PlayerPrefs.GetInt(key); }
    protected static float F(string key) { return PlayerPrefs.GetFloat(key); }
    protected static Image Img() { return new GameObject("img").AddComponent<Image>(); }
    protected static void Hit(Component c, GameObject other) { c.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other)); }
    protected static Text Counter() { var go = new GameObject("counter") { tag = "counter" }; go.AddComponent<Animator>(); return go.AddComponent<Text>(); }
    protected static void Tap(float y = 0)
    {
        Host.Pointer(new Vector3(0, y, 0), true); Host.Frame(0.02f);
        Host.Pointer(new Vector3(0, y, 0), false); Host.Frame(0.02f);
    }
}

public class KibelTests : Play
{
    [Fact]
    public void ToiletFollowsPointerAndScoresHitsForXp()
    {
        NewGame(); Click(Make<goKibel>()); Equal("kibel", Host.Scene); False(HudOn); Cam();
        Text counter = Counter();
        var kibel = Make<kibelController>(k => { k.tag = "Fire"; k.transform.position = new Vector3(0, -4, 0); });
        // The toilet follows the pointer's x while y stays at -4: screen x 1280 lands at world x
        // 6, and 604 lands at -0.5.
        Host.Pointer(new Vector3(1280, 0, 0), true); Host.Run(0.1f);
        Equal(new Vector3(6, -4, 0), kibel.transform.position);
        Host.Pointer(new Vector3(604, 0, 0), true); Host.Run(0.1f);
        Equal(-0.5f, kibel.transform.position.x, 3);

        var shits = Enumerable.Range(0, 3).Select(i => Make<collectShit>().transform).ToList();
        // Each hit on the toilet adds one to the counter and destroys that piece; leaving
        // afterwards sets xp to 1 and returns to bathroom with the HUD shown.
        shits.ForEach(s => Hit(s, kibel.gameObject));
        Equal("3", counter.text); All(shits, s => True(s.gameObject == null));
        kibel.escapeKibel(); Equal(1, I("xp")); Equal("bathroom", Host.Scene); True(HudOn);
    }
}

public class CebulaGameTests : Play
{
    [Fact]
    public void TwoClicksServeOnionThatBouncesUntilAMiss()
    {
        NewGame(); Click(Make<goCebulaGame>()); Equal("cebulaGame", Host.Scene); False(HudOn); Cam();
        GameObject v = new GameObject("v"), h = new GameObject("h");
        // v and h each get two colliders, and locateColliders moves the second collider of each to
        // the offsets checked below.
        foreach (var w in new[] { v, h, v, h }) w.AddComponent<BoxCollider2D>();
        Make<locateColliders>(l => { l.vertical = v; l.horizontal = h; });
        Equal(-5f, v.GetComponents<BoxCollider2D>()[1].offset.y, 3); Equal(-7.689f, h.GetComponents<BoxCollider2D>()[1].offset.x, 3);

        var ball = Make<moveOnion>(b => { b.tag = "ball"; b.gameObject.AddComponent<Rigidbody2D>(); });
        var rb = ball.GetComponent<Rigidbody2D>();
        var btn = new GameObject("start");
        var lose = Make<loseCollider>(l => l.btn = btn);
        var player = Make<controlPlayer>();
        var cpu = Make<movePaddle>(p => p.ball = ball.transform);
        var wall = Make<bounceCollider>();
        // The first tap at height 720 puts the ball at the origin, shows the start button and
        // places the player paddle at y 3; the second tap serves the ball at (-10, -10) and hides
        // the button, after which the CPU paddle follows the ball's height.
        Tap(720); Host.Run(0.1f);
        Equal(Vector3.zero, ball.transform.position); True(btn.activeSelf); Equal(3f, player.transform.position.y);
        Tap(720); Host.Run(0.1f);
        Equal(new Vector2(-10, -10), rb.velocity); False(btn.activeSelf);
        Equal(ball.transform.position.y, cpu.transform.position.y);
        // The wall and player hits together turn the velocity into (10, 10); a CPU hit after that
        // flips only x.
        Hit(wall, ball.gameObject); Hit(player, ball.gameObject); Host.Frame(0.02f);
        Equal(new Vector2(10, 10), rb.velocity);
        Hit(cpu, ball.gameObject); Host.Frame(0.02f);
        Equal(new Vector2(-10, 10), rb.velocity);

        // A ball that reaches the lose collider is destroyed; a new ball is reset to the origin
        // and the button is shown again.
        Hit(lose, ball.gameObject); True(ball.gameObject == null);
        var again = Make<moveOnion>(b => b.gameObject.AddComponent<Rigidbody2D>());
        Make<loseCollider>(l => l.btn = btn = Hidden());
        Host.Run(0.1f); Equal(Vector3.zero, again.transform.position); True(btn.activeSelf);
    }
}

public class RobberyTests : Play
{
    /// <summary>
    /// Builds a tagged tractor with two wheel children, a Rigidbody2D, a progress line, a pointer
    /// and an hp text; the pointer's percent child gets its own Text.
    /// </summary>
    static ControlTracktorNight Tractor(float x)
    {
        return Make<ControlTracktorNight>(c =>
        {
            c.tag = "Traktor"; c.transform.position = new Vector3(x, 0, 0);
            Program.Child(c.gameObject, "wheelB"); Program.Child(c.gameObject, "wheelS"); c.gameObject.AddComponent<Rigidbody2D>();
            c.line = Img(); c.pointer = Img(); c.hpDisplay = Text();
            Program.Child(c.pointer.gameObject, "percent").AddComponent<Text>();
        });
    }

    [Fact]
    public void TheRobberyNeedsLevelThree()
    {
        NewGame(); PlayerPrefs.SetInt("level", 2); Click(Make<goTraktor>()); Equal("TracktorRobbery", Host.Scene); False(HudOn);
        // Below level 3 the requirement shows red and LetsBegin only alerts; at level 3 it shows
        // green and loads SomsiadEscape.
        var low = Make<RobberyManager>(r => r.LevelRequieredText = Text());
        Host.Frame(0.02f); Equal(Color.red, low.LevelRequieredText.color);
        low.LetsBegin(); Equal("MASZ ZA NISKI POZIOM", Alert); Equal("TracktorRobbery", Host.Scene);
        PlayerPrefs.SetInt("level", 3);
        var ok = Make<RobberyManager>(r => r.LevelRequieredText = Text());
        Host.Frame(0.02f); Equal(Color.green, ok.LevelRequieredText.color);
        ok.LetsBegin(); Equal("SomsiadEscape", Host.Scene);
    }

    [Fact]
    public void TalkStartsEscapeAndTheFinishWinsDumaWsi()
    {
        var ui = Hidden();
        var back = Program.Child(Program.Child(ui, "panel"), "back").AddComponent<DestroyItself>();
        // Four source objects, all already tagged Finish, for a generator that is built disabled;
        // only the last has a Rigidbody2D.
        var obj = "abcd".Select(n => new GameObject("o") { tag = "Finish" }).ToArray();
        obj[3].AddComponent<Rigidbody2D>();
        var talk = Make<TalkSomsiadController>(t =>
        {
            t.talkerImgS = Img(); t.talkerImgJ = Img(); t.talkerSpeachS = Text(); t.talkerSpeachJ = Text(); t.EscapeUI = ui;
            var g = t.gameObject.AddComponent<ObjectGenerator>(); g.enabled = false; g.obj = obj;
        });
        var tractor = Tractor(-980);
        // One tap and half a second show talkerSpeachS's first line; four more taps reach
        // talkerSpeachJ's line while the tractor has not yet moved.
        Tap(); Host.Run(0.5f);
        Equal("KURŁA! GDZIE MÓJ TRAKTOR?!", talk.talkerSpeachS.text);
        for (int i = 0; i < 4; i++) Tap();
        Equal("O KURŁA! SZWAGIER SPIE#%*AMY!!", talk.talkerSpeachJ.text); Equal(-980f, tractor.transform.position.x);
        // The next tap opens the escape UI; 2.5 s later the tractor is within 1 of x -1000 and the
        // line fill is (4 - x) / 1000.
        Tap(); True(ui.activeSelf); Host.Run(2.5f);
        float x = tractor.transform.position.x;
        InRange(x, -1001f, -999f); Equal((4 - x) / 1000, tractor.line.fillAmount, 4);
        // Ten Finish objects means the generator added six to the four built above; finishing sets
        // isunlocked1, stamps date1 and raises the unlock alert.
        Equal(10, GameObject.FindGameObjectsWithTag("Finish").Length);
        Equal(1, I("isunlocked1")); Equal("ODBLOKOWANO TRAKTOR", Alert);
        Equal(System.DateTime.Now.Day + "." + System.DateTime.Now.Month, PlayerPrefs.GetString("date1"));
        back.GoMainP(); Equal("main", Host.Scene); True(HudOn);
    }

    [Fact]
    public void RoadIsClearedBehindAndHaystacksBreakTheTractor()
    {
        var tractor = Tractor(-100);
        var ground = new GameObject("ground") { tag = "Respawn" };
        ground.AddComponent<DestroyRoad>();
        // GenerateTerrain's object moves to the tractor's x at z -10, and after 0.04 s the road
        // already spans x -3998 to -86.
        var cam = Make<GenerateTerrain>(g => { g.groundElement = ground; g.tree = new GameObject("tree"); g.playerTracktor = tractor.transform; });
        var hay = Make<HaystackColliding>(s => s.hitEffect = Hidden()).transform;
        Host.Run(0.04f); Equal(new Vector3(-100, 0, -10), cam.transform.position);
        var road = GameObject.FindGameObjectsWithTag("Respawn").Select(g => g.transform.position.x).ToList();
        Equal(-86f, road.Max()); Equal(-3998f, road.Min());
        // A haystack hit leaves 279 hp and destroys the stack; 279 more hits bring hp to zero,
        // destroy the tractor and reload SomsiadEscape.
        Hit(hay, tractor.gameObject); Equal("279hp", tractor.hpDisplay.text); True(hay.gameObject == null);
        for (int i = 0; i < 279; i++) Hit(Make<HaystackColliding>(s => s.hitEffect = Hidden()), tractor.gameObject);
        Equal("SomsiadEscape", Host.Scene); True(tractor.gameObject == null);
    }
}

public class TractorWorkTests : Play
{
    [Fact]
    public void UpgradedBucketFillsTheBarn()
    {
        // With 6000 money and bucket level 2, one engine upgrade and two bucket upgrades spend all
        // of it, giving valueT 8 and speedT 15; the next bucket price, 10000, shows red once money
        // is 0.
        NewGame(); PlayerPrefs.SetInt("money", 6000); PlayerPrefs.SetInt("tracktorUpgradeB", 2);
        var m = Make<tracktorWorkplaceManager>(w => { w.engineCost = Text(); w.bucketCost = Text(); });
        Host.Frame(0.02f); Equal(Color.green, m.bucketCost.color);
        m.upgradeEngine(); m.upgradeBucket(); m.upgradeBucket(); Host.Frame(0.02f);
        Equal(0, I("money")); Equal(8, I("valueT")); Equal(15f, F("speedT"));
        Equal("Ulepsz wiadro(10000JC)", m.bucketCost.text); Equal(Color.red, m.bucketCost.color);
        m.plowField(); Equal("tractorGame", Host.Scene); False(HudOn);

        Text counter = Counter();
        var t = Make<ControlTracktor>(c =>
        {
            var go = c.gameObject; go.tag = "Traktor";
            for (int i = 0; i < 3; i++) Program.Child(go, "part");
            go.AddComponent<BoxCollider2D>(); go.AddComponent<BoxCollider2D>(); go.AddComponent<Rigidbody2D>(); go.AddComponent<SpriteRenderer>();
        });
        var left = Make<moveLeft>(); var right = Make<moveRight>();
        var bale = new GameObject("bale") { tag = "hay" };
        var fx = new GameObject("fx");
        Program.Child(fx, "text").AddComponent<Text>(); bale.AddComponent<collectHay>().collectCanvas = fx;
        Make<HayBaleGenerator>(g => g.HayBalePrefab = bale);
        // Holding left for 1.2 s puts the tractor near x -17.7, and 0.2 s of right brings it back
        // to about -15.3.
        left.OnPointerDown(null); Host.Run(1.2f);
        Equal(-17.7f, t.transform.position.x, 1);
        left.OnPointerUp(null); right.OnPointerDown(null); Host.Run(0.2f); right.OnPointerUp(null);
        Equal(-15.3f, t.transform.position.x, 1);
        // The spawned bales are counted without the prefab itself; collecting both gives 16, two
        // bales at valueT 8, which leaving stores as siano.
        var bales = GameObject.FindGameObjectsWithTag("hay").Where(g => g != bale).ToList();
        Equal(2, bales.Count); bales.ForEach(b => Hit(b.transform, t.gameObject)); Equal("16", counter.text); Equal(4, I("xp"));
        Make<escapeTracktor>().ExitTraktor();
        Equal(16, I("siano")); Equal("main", Host.Scene); True(HudOn);
    }
}

public class BarnTests : Play
{
    [Fact]
    public void HaySellsHeldOrAllAtOnce()
    {
        PlayerPrefs.SetInt("siano", 7); Click(Make<goStodola>()); Equal("stodola", Host.Scene);
        var shown = Make<stodolaController>(s => s.sianoCounter = Text());
        var sell = Make<sellSiano>();
        // Holding sell for 0.1 s sells 5 of the 7 hay for 40, 8 each; sellAll then sells the other
        // 2 for 16 more.
        sell.OnPointerDown(null); Host.Run(0.1f); sell.OnPointerUp(null); Host.Run(0.1f);
        Equal("2", shown.sianoCounter.text); Equal(40, I("money"));
        var all = Make<sellAll>();
        all.sellIt(); Equal(0, I("siano")); Equal(56, I("money"));
        // The wait outlasts the four-second alert lifetime seen in MessageTests, so the empty-barn
        // alert can show; holding sell with no hay earns nothing.
        Host.Run(4.1f);
        all.sellIt(); Equal("Nie masz siana!", Alert);
        sell.OnPointerDown(null); Host.Run(0.1f); Equal(56, I("money"));
    }
}

public class BenchTests : Play
{
    [Fact]
    public void BenchDrinksSleepsAndSells()
    {
        NewGame(); Click(Make<goBench>()); Equal("bench", Host.Scene);
        var b = Make<benchManager>();
        // From a new game, the beer leaves food at 90 and vodka at 120, and sleeping restores food
        // to 100 for 250 money.
        b.drinkPiwko(); Equal(90f, F("food")); Equal(120f, F("vodka"));
        b.sleepOnBench(); Equal(100f, F("food")); Equal(750, I("money"));
        b.sellSzlugi(); Equal(Alert == null ? 950 : 0, I("money"));
    }
}

public class UpTests : Play
{
    [Fact]
    public void WorkPaysByLevelAndLevelsUp()
    {
        NewGame(); PlayerPrefs.SetInt("usXp", 90); Click(Make<goUp>()); Equal("up", Host.Scene);
        var up = Make<upManager>(u => { u.earningsDisplayL = Text(); u.earningsDisplayM = Text(); u.earningsDisplayR = Text(); u.levelDisplay = Text(); u.levelBar = Img(); });
        // The first shift pays 400, costs 20 food and gives 30 xp; the second pays 800 and leaves
        // the level bar at 10 of 150.
        Host.Frame(0.02f); up.workL(); Equal(1400, I("money")); Equal(80f, F("food")); Equal(30, I("xp"));
        Equal("POZIOM  -  1", up.levelDisplay.text); Equal("2400", up.earningsDisplayR.text);
        up.workL(); Equal(2200, I("money")); Equal(10 / 150f, up.levelBar.fillAmount);
    }
}

public class WorkshopTests : Play
{
    [Fact]
    public void PlatesByznesAndOneLoan()
    {
        NewGame(); Click(Make<goWorkshopSzwagier>()); Equal("workshopSzwagier", Host.Scene);
        var w = Make<workshopSzwagierManager>();
        // The plates raise money to 5000 and leave vodka at 70; byznes is refused without enough
        // money; only the first loan pays 100000, and the second only alerts.
        w.makeLeweRejestracje(); Equal(5000, I("money")); Equal(70f, F("vodka"));
        w.makeByznes(); Equal(5000, I("money"));
        w.loanPiniunszki(); w.loanPiniunszki();
        Equal("NAJPIERW PINIUNSZKI CWANIACZKU!", Alert); Equal(105000, I("money"));
        // byznes then costs 80000, and the next one-second tick takes 500.
        w.makeByznes(); Equal(25000, I("money"));
        Host.Run(1.1f); Equal(24500, I("money"));
    }
}
