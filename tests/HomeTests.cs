/*
 * Tests the home and shop scripts from a new game's save: rooms, fridge, stall, barek, stove,
 * toolbox, furniture shop, free items and the 500+ payout. Home fixes the number culture and calls
 * NewGame before each test. Said reads an alert and destroys it, Wait runs 0.02 s frames until the
 * HUD's "time" key has grown by the given seconds, and Set writes integer keys. Tests then call
 * the scripts' methods and check the keys, texts and alerts these leave.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using P = UnityEngine.PlayerPrefs;

// A new game's save, then Janusz at home.
public abstract class Home : Game
{
    protected Home()
    {
        // Invariant culture fixes the formats checked below, such as "25.0%" and "1,000JC",
        // whatever the machine's culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        NewGame();
    }

    // The alert's text, then dismisses it so the next can show.
    protected static string Said()
    {
        string a = Alert;
        UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("alert"));
        return a;
    }

    // Game seconds as the HUD counts them.
    protected static void Wait(int s)
    {
        // The target is taken before the loop starts; if the HUD's clock stopped, the loop would
        // not end.
        int t = P.GetInt("time") + s;
        while (P.GetInt("time") < t) Host.Frame(0.02f);
    }

    protected static void Set(params (string key, int value)[] keys)
    {
        foreach (var k in keys) P.SetInt(k.key, k.value);
    }
}

public class RoomsTests : Home
{
    [Fact]
    public void RoomsShowWhatWasBought()
    {
        var o = new GameObject[12];
        // isbuy i is 1 for even i and 0 for odd. Every object starts hidden, so after a frame
        // exactly the even ones must be active.
        for (int i = 0; i < 12; i++) { o[i] = Hidden(); P.SetInt("isbuy" + i, 1 - i % 2); }
        // The fridge shows 25.0%, which means a capacity of 500: 125 / 500 = 0.25.
        Set(("wage", 125), ("tires", 3));
        Text fridge = Text(), tires = Text();
        Make<enterHome>(h => { h.fridgeDisplay = fridge; h.wycieraczka = o[0]; h.telewizor = o[11]; });
        Make<enterRoom>(r => { r.barek = o[1]; r.skrzyneczka = o[3]; r.siateczka = o[4]; r.lampa = o[9]; r.piec = o[10]; r.tireCounter = tires; });
        Make<enterBathroom>(b => { b.sracz = o[2]; b.wanna = o[5]; b.rencznik = o[6]; b.zlew = o[7]; });
        Make<enterBedroom>(b => { b.bed = o[8]; b.crib = Hidden(); b.pincetPlusCounter = Text(); });
        Host.Frame(0.02f);
        for (int i = 0; i < 12; i++) Assert.Equal(i % 2 == 0, o[i].activeSelf);
        Assert.Equal("25.0%", fridge.text);
        Assert.Equal("3", tires.text);
    }
}

public class FridgeTests : Home
{
    [Fact]
    public void EatingAddsFoodUpToMaxAndFreesTheFridge()
    {
        // One bigos and one kaszanka take 48 of the fridge: 32 for the bigos and 16 for the
        // kaszanka, as the later counts show.
        eatManager.addFood("bigos", 1);
        eatManager.addFood("kaszanka", 1);
        var c = new Text[7];
        for (int i = 0; i < 7; i++) c[i] = Text();
        var e = Make<eatManager>(m => { m.valueCounter = c; m.wageCounter = Text(); });
        Host.Frame(0.02f);
        Assert.Equal("x1", c[4].text);
        Assert.Equal("48", e.wageCounter.text);
        // Food is full in a new game, so eating is refused and the kaszanka stays.
        e.eatKaszanka();
        Assert.Equal(1, P.GetInt("kaszanka"));
        P.SetFloat("food", 50);
        // Eating the bigos fills food from 50 to 100, frees 32 of the fridge (48 → 16), and its
        // counter reaches x0.
        e.eatBigos();
        Assert.Equal(100f, P.GetFloat("food"));
        Assert.Equal("x0", c[4].text);
        Assert.Equal("16", e.wageCounter.text);
        P.SetFloat("food", 50);
        // No bigos is left, so only the kaszanka counts: 50 + 15 = 65, and the fridge empties.
        e.eatBigos();
        e.eatKaszanka();
        Assert.Equal(65f, P.GetFloat("food"));
        Assert.Equal("0", e.wageCounter.text);
        // Sixteen zurek do not fit, so none is added and the wage stays 0.
        eatManager.addFood("zurek", 16);
        Assert.Equal("Za mało miejsca w lodówce!", Said());
        Assert.Equal(0, P.GetInt("zurek") + P.GetInt("wage"));
    }
}

public class StallTests : Home
{
    [Fact]
    public void StallSellsFoodTiresAndDrinksForMoney()
    {
        var s = Make<straganManager>(m => { m.cloudCaption = Text(); m.buySound = Hidden(); });
        Host.Frame(0.02f);
        // The three purchases spend 121 JC (1000 → 879) and add two cebula, 58 wage and one tire.
        s.buy1();
        s.buyWorek();
        s.buy6();
        Assert.Equal("Panie, te opony to dobre na opał są...", s.cloudCaption.text);
        Assert.Equal(879, P.GetInt("money"));
        Assert.Equal(2, P.GetInt("cebula"));
        Assert.Equal(58, P.GetInt("wage"));
        Assert.Equal(1, P.GetInt("tires"));
        // Drinks need a bought barek (isbuy1); once it is bought, the bottle goes to v1.
        s.buy7();
        Assert.Equal("Potrzebujesz barek z wódeczką!", Said());
        Set(("isbuy1", 1));
        s.buy7();
        Assert.Equal(1, P.GetInt("v1"));
        Set(("wage", 490));
        // With wage at 490 the kaszanka does not fit, and its count stays at 1.
        s.buy5();
        Assert.Equal("Za mało miejsca w lodówce!", Said());
        Assert.Equal(1, P.GetInt("kaszanka"));
        Set(("money", 30));
        // With only 30 JC, buy8 is refused and v2 stays 0.
        s.buy8();
        Assert.Equal("Ni ma nic za darmo", s.cloudCaption.text);
        Assert.Equal(0, P.GetInt("v2"));
        // A shift pays 300 (30 → 330), gives 8 xp and costs 20 food (100 → 80).
        s.workAtMonopolowy();
        Assert.Equal(330, P.GetInt("money"));
        Assert.Equal(8, P.GetInt("xp"));
        Assert.Equal(80f, P.GetFloat("food"));
        s.stealKarp();
        Assert.Equal("MASZ ZA NISKI POZIOM", Said());
        Set(("level", 12));
        // At level 12 the theft is allowed; it opens karpBattle with the HUD hidden.
        s.stealKarp();
        Assert.Equal("karpBattle", Host.Scene);
        Assert.False(Hud.transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void WorkingHungryEndsTheGame()
    {
        // At 10 food a shift ends the game instead: the scene is koniec and money is 975, not the
        // 1300 a paid shift would give.
        P.SetFloat("food", 10);
        Make<straganManager>(m => { m.cloudCaption = Text(); }).workAtMonopolowy();
        Assert.Equal("koniec", Host.Scene);
        Assert.Equal(975, P.GetInt("money"));
    }
}

public class BarekTests : Home
{
    [Fact]
    public void DrinksComeFromTheBarekWhileVodkaIsBelowMax()
    {
        Set(("v1", 1), ("v2", 2), ("v3", 1));
        var b = Make<barekManager>(m => { m.flachaCounter = Text(); m.piwoCounter = Text(); m.vodkaCounter = Text(); });
        Host.Frame(0.02f);
        // Vodka is full, so the piwo is not drunk and its counter stays at 1.
        b.drinkPiwo(); // at max
        Assert.Equal("1", b.piwoCounter.text);
        P.SetFloat("vodka", 85);
        // A flacha adds 10 (85 → 95). The second is capped at 100 and leaves no flacha.
        b.drinkFlacha();
        Assert.Equal(95f, P.GetFloat("vodka"));
        b.drinkFlacha();
        Assert.Equal(100f, P.GetFloat("vodka"));
        Assert.Equal("0", b.flachaCounter.text);
        P.SetFloat("vodka", 50);
        // A vodka adds 18 (50 → 68) and counts once in drinkV. The second call finds no bottle.
        b.drinkVodka();
        b.drinkVodka(); // no bottle left
        Assert.Equal("0", b.vodkaCounter.text);
        Assert.Equal((1, 68f), (P.GetInt("drinkV"), P.GetFloat("vodka")));
        // A piwo adds 5: 68 → 73.
        b.drinkPiwo();
        Assert.Equal(73f, P.GetFloat("vodka"));
    }
}

public class StoveTests : Home
{
    [Fact]
    public void StoveCooksFromIngredientsAndATire()
    {
        Set(("cebula", 2), ("kaszanka", 2), ("kartofle", 1), ("tires", 1), ("wage", 42));
        var f = Make<furnaceController>(m => m.tireCounter = Text());
        Host.Frame(0.02f);
        Assert.Equal("x1", f.tireCounter.text);
        // Zurek uses all the cebula, kaszanka and kartofle plus the tire, and gives two portions:
        // wage 42 → 64.
        f.letsCookZurek();
        Assert.Equal(2, P.GetInt("zurek"));
        Assert.Equal(64, P.GetInt("wage"));
        Assert.Equal(0, P.GetInt("cebula") + P.GetInt("kaszanka") + P.GetInt("kartofle"));
        Assert.Equal("x0", f.tireCounter.text);
        f.letsCookBigos();
        Assert.Equal("Brakuje składników!", Said());
        Set(("burak", 3), ("kaszanka", 1), ("cebula", 2), ("tires", 1), ("wage", 440));
        // With the fridge short of room, the bigos is refused before anything is used, so burak
        // stays at 3.
        f.letsCookBigos();
        Assert.Equal("Za mało miejsca w lodówce!", Said());
        Assert.Equal(0, P.GetInt("bigos"));
        Assert.Equal(3, P.GetInt("burak"));
    }
}

public class ToolboxTests : Home
{
    toolboxManager Box() { return Make<toolboxManager>(m => { m.reqLevel = Text(); m.reqMoney = Text(); }); }

    [Fact]
    public void FridgeUpgradeNeedsLevelAndMoney()
    {
        // A new game is below level 4, so the level text is red and the upgrade is refused.
        var t = Box();
        Host.Frame(0.02f);
        Assert.Equal("Ulepsz Lodówkę    1000JC", t.reqMoney.text);
        Assert.Equal(Color.red, t.reqLevel.color);
        t.upgradeFridge();
        Assert.Equal("Nie możesz ulepszyć lodówki!", Said());
        Set(("level", 4));
        // At level 4 the first upgrade costs all 1000 JC and raises capacity to 1500. The next
        // upgrade needs level 4 and 5000 JC, so the level text turns green but the money refuses
        // it.
        t.upgradeFridge();
        Assert.Equal("Zwiększono pojemność lodówki", Said());
        Assert.Equal(0, P.GetInt("money"));
        Assert.Equal(1500f, P.GetFloat("maxwage"));
        Assert.Equal("Wymagany Poziom:4", t.reqLevel.text);
        Assert.Equal("Ulepsz Lodówkę    5000JC", t.reqMoney.text);
        Assert.Equal(Color.green, t.reqLevel.color);
        t.upgradeFridge();
        Assert.Equal("Nie możesz ulepszyć lodówki!", Said());
        Assert.Equal(1, P.GetInt("fridgeUpgrade"));
    }

    [Fact]
    public void FridgeUpgradeStopsAfterSeven()
    {
        // From six upgrades at level 24, one more costs all 300,000 JC. At seven upgrades the shop
        // reports the fridge is fully upgraded.
        Set(("fridgeUpgrade", 6), ("level", 24), ("money", 300000));
        var t = Box();
        Host.Frame(0.02f);
        Assert.Equal("Wymagany Poziom:24", t.reqLevel.text);
        t.upgradeFridge();
        Said();
        t.upgradeFridge();
        Assert.Equal("Lodówka jest ulepszona!", Said());
        Assert.Equal(7, P.GetInt("fridgeUpgrade"));
        Assert.Equal(0, P.GetInt("money"));
    }
}

public class FurnitureShopTests : Home
{
    [Fact]
    public void ShopBrowsesAndBuysAfterTheDialogue()
    {
        var p = Make<setProduct>(m =>
        {
            // actualProduct is static, so it is reset before Awake to start at the first product
            // whatever ran before.
            setProduct.actualProduct = 0;
            m.img = new Sprite[12];
            m.gameObject.AddComponent<Image>();
            // Product and rating share one Image; the test reads only its fillAmount.
            m.productImage = m.ratingImage = new GameObject("i").AddComponent<Image>();
            m.productPrice = Text(); m.productName = Text(); m.moneyCounter = Text();
            m.dialogueWindow = Hidden(); m.buySound = Hidden();
        });
        Host.Frame(0.02f);
        Assert.Equal("1,000JC", p.moneyCounter.text);
        // Grey 210 marks an unbought product; green (150, 255, 0) marks a bought one.
        Assert.Equal((Color)new Color32(210, 210, 210, 255), p.GetComponent<Image>().color);
        // Going back from the first product wraps to the last, index 11.
        p.previousOffer();
        Assert.Equal("Telewizor", p.productName.text);
        p.nextOffer();
        Assert.Equal("Cena: 400JC", p.productPrice.text);
        Assert.Equal(0.72f, p.ratingImage.fillAmount, 3);
        // The first buy opens the dialogue and the second confirms it, buying product 0 for 400 JC
        // (1000 → 600). cancel closes the dialogue in between.
        p.buy();
        Assert.True(p.dialogueWindow.activeSelf);
        p.cancel();
        p.buy();
        p.buy();
        Assert.Equal("kupiono: Wycieraczka!", Said());
        Assert.Equal(1, P.GetInt("isbuy0"));
        Assert.Equal("600JC", p.moneyCounter.text);
        Assert.False(p.dialogueWindow.activeSelf);
        Assert.Equal((Color)new Color32(150, 255, 0, 255), p.GetComponent<Image>().color);
        p.previousOffer();
        // The last product is not bought, and money stays at 600.
        p.buy();
        p.buy();
        Assert.Equal(0, P.GetInt("isbuy11"));
        Assert.Equal(600, P.GetInt("money"));
        // The ad panel shows the "video" placement.
        Assert.Contains("Ad shown: video", Out(p.watchAdPanel));
    }
}

public class FreeThingsTests : Home
{
    [Fact]
    public void SiateczkaAndZlewGiveFreeFoodWithRoomAndWait()
    {
        var s = Make<useSiateczka>();
        var z = Make<useZlew>();
        Host.Frame(0.02f);
        // Each click gives one free item. The zlew then waits 2 s before the next, and its alert
        // reports the wait.
        Click(s);
        Assert.Equal("DARMOWA CEBULA!!!", Said());
        Click(z);
        Assert.Equal("DARMOWY BURAK!!!", Said());
        Click(z);
        Assert.Equal("Można użyć za: 2s", Said());
        Wait(2);
        Click(z);
        // Two burak plus the cebula make wage 20.
        Assert.Equal(2, P.GetInt("burak"));
        Assert.Equal(20, P.GetInt("wage"));
        Said();
        // Wage 498 leaves no room for a cebula, so the count stays at 1.
        Set(("wage", 498));
        Click(s);
        Assert.Equal("Za mało miejsca w lodówce!", Said());
        Assert.Equal(1, P.GetInt("cebula"));
    }

    [Fact]
    public void WannaFillsFoodAndVodkaOnceInWannaDelay()
    {
        var w = Make<useWanna>();
        Host.Frame(0.02f);
        P.SetFloat("food", 30);
        P.SetFloat("vodka", 40);
        // The wanna sets food and vodka to 100. Its wait is 120 s, since 119 s later one second is
        // left.
        Click(w);
        Assert.Equal("Uzupełniono statystyki", Said());
        Assert.Equal(100f, P.GetFloat("food"));
        Assert.Equal(100f, P.GetFloat("vodka"));
        P.SetFloat("food", 30);
        Wait(119);
        Click(w);
        Assert.Equal("Można użyć za: 1s", Said());
        Wait(1);
        Click(w);
        Assert.Equal(100f, P.GetFloat("food"));
    }
}

public class PincetPlusTests : Home
{
    [Fact]
    public void PioterBringsFiveHundredEveryTenSeconds()
    {
        // letsDoIt opens the bedroom; the payout is then checked through a fresh enterBedroom.
        Make<makePincetPlus>().letsDoIt();
        Assert.Equal("bedroom", Host.Scene);
        var b = Make<enterBedroom>(m => { m.bed = Hidden(); m.crib = Hidden(); m.pincetPlusCounter = Text(); });
        // The static timer is zeroed here so the ten seconds count from this point.
        statsManager.pincetPlusTimer = 0;
        // At 5 s the crib is shown, the counter says 5.0 s are left, and money is still 1000.
        // After 5.1 s more, 500 is paid and the HUD shows 1500.
        Host.Run(5f);
        Assert.True(b.crib.activeSelf);
        Assert.Equal("500+ za 5.0s", b.pincetPlusCounter.text);
        Assert.Equal(1000, P.GetInt("money"));
        Host.Run(5.1f);
        Assert.Equal(1500, P.GetInt("money"));
        Assert.Equal("1500", Hud.moneyDisplay.text);
    }
}
