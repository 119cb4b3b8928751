/*
 * Checks the scene-changing scripts. Each must load its scene and leave the HUD shown or hidden,
 * and some must refuse, with or without an alert, once save keys are set. Check starts each case
 * from a known scene and HUD state, runs the changer, then compares the scene, the HUD and the
 * alert.
 */
using System;
using UnityEngine;
using Xunit;

public class ChangerTests : HudGame
{
    // scene null: nothing loaded; hud null: left as it was
    void Check(Action go, string scene, bool? hud, string message)
    {
        // No changer loads "-", so when scene is null the Host.Scene check passes only if nothing
        // was loaded.
        Application.LoadLevel("-");
        // The HUD starts opposite to what is expected: hidden for hud true, shown otherwise. So
        // hud false proves the changer hid it, and hud null proves it stayed shown.
        statsManager.LoadUI(hud != true);
        go();
        Assert.Equal(scene ?? "-", Host.Scene);
        Assert.True(Ui.activeSelf == (hud ?? true), scene + " HUD");
        Assert.Equal(message, Alert);
    }

    /// <summary>
    /// Go taps a fresh changer through OnMouseDown. Call runs one of its methods, as a button
    /// would, and expects no alert.
    /// </summary>
    void Go<T>(string scene, bool? hud = null, string message = null) where T : MonoBehaviour, new() { Check(() => Click(Make<T>()), scene, hud, message); }
    void Call<T>(Action<T> press, string scene, bool? hud = null) where T : MonoBehaviour, new() { Check(() => press(Make<T>()), scene, hud, null); }

    [Fact]
    public void EveryChangerLoadsItsSceneAndSetsTheHud()
    {
        Go<goBarek>("barek"); Go<goBed>("bed"); Go<goHome>("home"); Go<goMissions>("missions"); Go<goMonopolowy>("stragan");
        Go<goStodola>("stodola"); Go<goSystemInfo>("systemInfo"); Go<goToolbox>("toolbox"); Go<goTorrenty>("torrenty"); Go<showFridge>("fridge");
        Go<turnOnComputer>("computerPulpit"); Go<turnOffComputer>("home"); Go<goBench>("bench"); Go<goLydl>("lydl"); Go<goUp>("up");
        Go<goMonopolowyR>("monopolowy"); Go<goMonument>("monument"); Go<goWorkshopSzwagier>("workshopSzwagier"); Go<goAlchemik>("alchemik");
        Go<goBimberFactory>("bimberFactory"); Go<goBattle>("battle"); Call<goRoom>(g => g.visitRightRoom(), "room");
        Call<backToSosnowiec>(g => g.enterSosnowiec(), "sosnowiec");
        Go<goCebulaGame>("cebulaGame", false); Go<goCommercial>("commercial", false); Go<goFurnace>("furnace", false); Go<goKibel>("kibel", false);
        Go<goLeveling>("leveling", false); Go<goPaint>("paint", false); Go<goTanioShop>("tanioShop", false);
        Go<goTraktor>("TracktorRobbery", false); Go<goTico>("maluchManager", false);
        Go<goInternet>("internet", true); Go<goJcMarket>("jcMarket", true); Call<goPulpit>(g => g.closePage(), "computerPulpit", true);
        Call<goSomewhere>(g => g.goBathroom(), "bathroom", true); Call<goSomewhere>(g => g.goBedroom(), "bedroom", true);
        Call<goSomewhere>(g => g.goRoom(), "room", true); Call<backToHome>(g => g.backHome(), "home", true);
        Call<backToInternet>(g => g.returnToInternet(), "internet", true); Call<backToRadom>(g => g.enterRadom(), "radom", true);
        Call<escapeStodola>(g => g.exitStodola(), "main", true);
        // With actualMap 2, leaveHome goes to sosnowiec. With actualMap 1, DestroyItself, placed
        // under a "panel" child of "ui", goes to radom.
        I("actualMap", 2); Go<leaveHome>("sosnowiec", true);
        I("actualMap", 1);
        Call<DestroyItself>(d => { d.transform.SetParent(Program.Child(new GameObject("ui"), "panel").transform); d.GoMainP(); }, "radom", true);
        // With these keys set the same changers act differently: goBed and goBattle alert and load
        // nothing, goTraktor loads another scene, and goTico loads nothing.
        I("isPioter", 1); I("isunlocked1", 1); I("isunlocked2", 1); I("isunlocked4", 1);
        Go<goBed>(null, null, "Nie ma piniunszków na kolejne 500+");
        Go<goTraktor>("tracktorWorkplace"); Go<goTico>(null);
        Go<goBattle>(null, null, "JUŻ POKONAŁEŚ TEŚCIOWĄ!");
    }
}
