/*
 * Each test sets the stored keys it needs, builds the scripts under test with their fields wired,
 * runs the loop for a frame or for some seconds, presses the scripts' public buttons and then
 * checks labels, active flags, stored keys and the scene asked for. Timed steps are bracketed by
 * two runs, so an action must fall after the first run and by the end of the second. EndScreen is
 * shared by the two end-screen tests. One test restarts the engine midway, so its second half
 * starts from empty prefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each job of the game, through its scripts as the engine runs them.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void StartScreenShowsContinueOnlyAfterANewGame()
    {
        // NEWGAME 1 must show only the continue group and 0 only the new-game group; each pass
        // builds its own screen after setting the key.
        foreach (int newGame in new[] { 1, 0 })
        {
            Set("NEWGAME", newGame);
            var s = Make<StartUImanager>(m => { m._UICONTINUE = Obj(); m._UINEW = Obj(); });
            // Both groups are checked only after a frame, so the choice may be made in Start as
            // well as in Awake.
            Frame();
            Assert.Equal(newGame == 1, s._UICONTINUE.activeSelf);
            Assert.Equal(newGame != 1, s._UINEW.activeSelf);
        }
    }

    [Fact]
    public void StartButtonsAskTheirScenesAndOpenTheStore()
    {
        var b = Make<OnClickButtonUISTART>();
        // Each press overwrites the scene asked for, so checking right after every press ties each
        // button to its own scene.
        var presses = new (Action, string)[]
        {
            (b.STARTGAME, "START"), (b.MAINGAME, "MAIN"), (b.LOADGAME, "LOADDING"), (b.SHOPGAME, "SHOP1"),
            (b.SELECTGAME, "SELECT"), (b.NEWGAME, "NEWGAME"), (b.MAPGAME, "MAP"),
        };
        foreach (var (press, scene) in presses)
        {
            press();
            Assert.Equal(scene, Asked);
        }
        b.RATEUS();
        // The store links are checked only by their path parts, /apps/details for RATEUS and
        // /apps/dev for MOREGAMEBETA, so the id values can change without failing the test.
        Assert.Contains("/apps/details?id=", Application.OpenedURL);
        b.MOREGAMEBETA();
        Assert.Contains("/apps/dev?id=", Application.OpenedURL);
    }

    [Fact]
    public void NewGameConfirmationWipesProgress()
    {
        // Each key is set to 3 so a wipe to 0 shows; LEVEL is set to 7 because it must come back
        // as 1, not 0.
        string[] keys = { "LEVELHP", "LEVELFRIEND", "LEVELDAMFRIEND", "LEVELHPFRIEND", "LEVELMAP", "LEVELNUM", "SELECTSKIN", "SELECTMSWEAPON", "MSSUNG0", "MSSUNG5", "MSSUNG39" };
        foreach (string key in keys) Set(key, 3);
        Set("LEVEL", 7);
        var msg = Make<MSGResetNEWGAME>(m => m.GROUP = Obj(null, false));
        // NEWGAME only opens the confirmation and CANCELGAME closes it; only OKGAME wipes the keys
        // and asks NEWGAME.
        msg.NEWGAME();
        Assert.True(msg.GROUP.activeSelf);
        msg.CANCELGAME();
        Assert.False(msg.GROUP.activeSelf);
        msg.OKGAME();
        foreach (string key in keys) Assert.Equal(0, I(key));
        Assert.Equal(1, I("LEVEL"));
        Assert.Equal("NEWGAME", Asked);
    }

    [Fact]
    public void ShipChoiceStoresTheShipAndAsksSelect()
    {
        var n = Make<NewGameUImanager>(m => { m._iconMB01 = Obj(); m._iconMB02 = Obj(); m._iconMB03 = Obj(); });
        // Choosing ship 2 hides only its own icon, stores 2 under SELECTMB, stores NEWGAME 1 (the
        // key the start screen test reads) and asks SELECT.
        n.SELECTMB02();
        Assert.False(n._iconMB02.activeSelf);
        Assert.True(n._iconMB01.activeSelf);
        Assert.Equal(2, I("SELECTMB"));
        Assert.Equal(1, I("NEWGAME"));
        Assert.Equal("SELECT", Asked);
    }

    [Fact]
    public void SelectScreenKeepsTheChosenShipWithItsSkins()
    {
        // With ship 3 and skin 1, only the third model may stay under root, with skins 0 and 1
        // shown and skin 2 hidden.
        Set("SELECTMB", 3);
        Set("SELECTSKIN", 1);
        GameObject root = Obj();
        var s = SelectScreen(root);
        Assert.Equal(1, root.transform.childCount);
        Transform model = root.transform.GetChild(0);
        Assert.Same(s.MAYBAY03, model.gameObject);
        Assert.True(model.GetChild(0).gameObject.activeSelf && model.GetChild(1).gameObject.activeSelf);
        Assert.False(model.GetChild(2).gameObject.activeSelf);
        // The shop asked follows the ship: ship 3 asks SHOP3.
        s.SHOPGAME();
        Assert.Equal("SHOP3", Asked);
    }

    [Fact]
    public void MapListOpensReachedMapsAndSelectsOne()
    {
        var list = Make<LoaddingUISELECTMAP>(null, typeof(RectTransform));
        // LEVELMAP already reads 1 before any frame runs, so the list sets it while waking.
        Assert.Equal(1, I("LEVELMAP"));
        ItemMAP[] maps = new ItemMAP[2];
        for (int i = 0; i < 2; i++) maps[i] = Make<ItemMAP>(m => { m._map = i + 1; m._ON = Obj(); m._OFF = Obj(); });
        Frame();
        // The position is compared exactly, so any change to where the list sits for LEVELMAP 1
        // fails here.
        Assert.Equal(new Vector3(4136.9f, -229.8f, 0), list.GetComponent<RectTransform>().localPosition);
        // Only map 1 is reached, so row 1 shows ON and row 2 shows OFF.
        Assert.True(maps[0]._ON.activeSelf && !maps[0]._OFF.activeSelf);
        Assert.True(maps[1]._OFF.activeSelf && !maps[1]._ON.activeSelf);
        // Pressing row 2 stores its number, 2, under SELECTMAP and asks LOADDING.
        maps[1].SELECTMAP();
        Assert.Equal(2, I("SELECTMAP"));
        Assert.Equal("LOADDING", Asked);
    }

    [Fact]
    public void LoadingScreenStoresTheBattleAndAsksABattleScene()
    {
        // Map 6 with weapon 5 and friend upgrade levels 3, 2 and 4; the FINAL* keys checked below
        // are the ones the battle test feeds to the Set* scripts.
        Set("SELECTMAP", 6); Set("SELECTMSWEAPON", 5); Set("LEVELFRIEND", 3); Set("LEVELHPFRIEND", 2); Set("LEVELDAMFRIEND", 4);
        var l = LoadingScreen();
        Frame();
        // The chosen weapon's damage, ammo and reload are stored as WEAPONDAM, WEAPONAMMOR and
        // WEAPONRELOAD, the keys the weapon scripts read in the battle test.
        Assert.Equal((30, 3, 3f), (I("WEAPONDAM"), I("WEAPONAMMOR"), F("WEAPONRELOAD")));
        Assert.Equal("7 ENEMY", l._lbTongEnemy.text);
        Assert.Equal("20 DAM _ 40 HP", l._lbDamEnemy.text);
        Assert.Equal("MAP 6", l._lbMAP.text);
        Assert.Equal("8 FRIEND", l._lbTongFriend.text);
        Assert.Equal("50 DAM _ 50 HP", l._lbDamFriend.text);
        Assert.Equal((7, 20, 40), (I("FINALTOTALENEMY"), I("FINALDAMENEMY"), I("FINALHPENEMY")));
        Assert.Equal((8, 50, 50), (I("FINALTOTALFRIEND"), I("FINALDAMFRIEND"), I("FINALHPFRIEND")));
        // No scene may be asked after 2.9 s of running, but one must be asked by 3.1 s.
        Run(2.9f);
        Assert.Null(Asked);
        Run(0.2f);
        // Only membership in the five battle scenes is checked.
        Assert.Contains(Asked, new[] { "MAIN", "MAIN02", "MAIN03", "MAIN04", "MAIN05" });
    }

    [Fact]
    public void BattleSetUpTakesTheStoredValues()
    {
        Set("FINALHPENEMY", 60); Set("FINALDAMENEMY", 40); Set("FINALHPFRIEND", 50); Set("FINALDAMFRIEND", 30);
        Set("WEAPONDAM", 25); Set("WEAPONAMMOR", 4); Set("WEAPONRELOAD", 2.5f);
        // DamageManager and Damage are listed before the Set* scripts, and the GameObject
        // constructor adds and wakes the listed types in that order, so the holders exist when the
        // scripts wake and no frame is needed before the checks.
        var enemy = new GameObject("enemy", typeof(DamageManager), typeof(Damage), typeof(SetHpEnemy), typeof(SetDamageEnemy));
        var friend = new GameObject("friend", typeof(DamageManager), typeof(Damage), typeof(SetHPFriend), typeof(SetDamageFriend));
        var weapon = new GameObject("weapon", typeof(WeaponLauncher), typeof(SetWeaponPlayer), typeof(Damage), typeof(SetWeaponDAMPlayer));
        Assert.Equal((60, 40), (enemy.GetComponent<DamageManager>().HP, enemy.GetComponent<Damage>().Damage));
        Assert.Equal((50, 30), (friend.GetComponent<DamageManager>().HP, friend.GetComponent<Damage>().Damage));
        var w = weapon.GetComponent<WeaponLauncher>();
        // WEAPONAMMOR 4 fills both Ammo and AmmoMax, so the weapon starts full.
        Assert.Equal((25, 4, 4, 2.5f), (weapon.GetComponent<Damage>().Damage, w.Ammo, w.AmmoMax, w.ReloadTime));
        // Maps 0 to 5: the spawner is preset to 8, so maps 0 and 5 keep 8 untouched, while maps 1
        // to 4 must give 5, 7, 9 and 10.
        int[] counts = { 8, 5, 7, 9, 10, 8 };
        for (int map = 0; map < counts.Length; map++)
        {
            Set("SELECTMAP", map);
            var spawner = new GameObject("spawner").AddComponent<EnemySpawner>();
            spawner.enemyCount = 8;
            // The count is checked with no frame run, so ManagerIdle must set it while it wakes.
            Make<ManagerIdle>(m => { m._enemySpawnerClass = spawner; m._friendSpawnerClass = new GameObject("f").AddComponent<FriendSpawner>(); });
            Assert.Equal(counts[map], spawner.enemyCount);
        }
    }

    [Fact]
    public void PlayerHpBarFollowsHp()
    {
        Set("LEVELHP", 2);
        // LEVELHP 2 gives 200 HP, in line with the upgrade test's labels of 100 at level 0 and 150
        // at level 1.
        var hp = Make<SetHPPlayer>(s => { s._lbnumHP = Label(); s._imageHP = Bar(); }, typeof(DamageManager));
        Assert.Equal(200, hp.GetComponent<DamageManager>().HP);
        Assert.Equal(("200/200", 1f), (hp._lbnumHP.text, hp._imageHP.fillAmount));
        // 150 of 200 gives the label 150/200 and a fill of 0.75; a negative HP of -5 then leaves
        // label and bar as they were.
        hp.UpdateHPPlayer(150, 200);
        Assert.Equal(("150/200", 0.75f), (hp._lbnumHP.text, hp._imageHP.fillAmount));
        hp.UpdateHPPlayer(-5, 200);
        Assert.Equal(("150/200", 0.75f), (hp._lbnumHP.text, hp._imageHP.fillAmount));
    }

    [Fact]
    public void BattleShipIsACopyOfTheChosenModelWithItsSkinsAndEffect()
    {
        // With ship 2 and skin 1 the ship holds two children in order, the copied model and then
        // the copied effect, each named with the (Clone) suffix Instantiate adds; the copied model
        // keeps two skin children.
        Set("SELECTMB", 2);
        Set("SELECTSKIN", 1);
        Transform ship = PlayerShip().transform;
        Frame();
        Assert.Equal(2, ship.childCount);
        Assert.Equal("ship2(Clone)", ship.GetChild(0).gameObject.name);
        Assert.Equal(2, ship.GetChild(0).childCount);
        Assert.Equal("effect2(Clone)", ship.GetChild(1).gameObject.name);
    }

    [Fact]
    public void PauseMenuFreezesAndRestoresTime()
    {
        // Pausing sets timeScale to 0 and swaps the menu in for the pause button; resuming undoes
        // both.
        var p = Make<PAUSEmenu>(m => { m._GroupPAUSEmenu = Obj(null, false); m._btnPause = Obj(); });
        p.ONbtnPauseMenu();
        Assert.Equal((true, false, 0f), (p._GroupPAUSEmenu.activeSelf, p._btnPause.activeSelf, Time.timeScale));
        p.ONResumeGameBTN();
        Assert.Equal((false, true, 1f), (p._GroupPAUSEmenu.activeSelf, p._btnPause.activeSelf, Time.timeScale));
        p.ONbtnPauseMenu();
        // Ending the game or going to the main menu from the pause must set timeScale back to 1
        // before asking SELECT or START; the loop adds Frame times timeScale to the time, so at 0
        // the next scene's time would not move.
        p.ONENDGameBTN();
        Assert.Equal((1f, "SELECT"), (Time.timeScale, Asked));
        p.ONbtnPauseMenu();
        p.ONMAINMENUGameBTN();
        Assert.Equal((1f, "START"), (Time.timeScale, Asked));
    }

    /// <summary>
    /// YOUWIN is first set to the opposite of the expected result, so a screen that left it alone
    /// fails; the screen must set timeScale to 0.1 at once, store QUANGCAO as 0 or 1, and ask
    /// SUMMARY after 1.9 s and by 2.1 s of running, with timeScale back at 1.
    /// </summary>
    static void EndScreen<T>(int win) where T : MonoBehaviour
    {
        Set("YOUWIN", 1 - win);
        Make<T>();
        Assert.Equal(0.1f, Time.timeScale);
        Assert.InRange(I("QUANGCAO"), 0, 1);
        Run(1.9f);
        Assert.Null(Asked);
        Run(0.2f);
        Assert.Equal((1f, win, "SUMMARY"), (Time.timeScale, I("YOUWIN"), Asked));
    }

    [Fact]
    public void GameOverSlowsTimeThenAsksSummaryAsALoss() => EndScreen<GameOverUI>(0);

    [Fact]
    public void YouWinSlowsTimeThenAsksSummaryAsAWin() => EndScreen<YouWinUI>(1);

    [Fact]
    public void SummaryOfAWinAddsGoldExperienceAndTheNextMap()
    {
        // YOUKILL 3, FRIENDKILL 4 and ENEMYKILL 6 give the score 4/6 and 3 kills; winning map 5
        // while LEVELMAP is 5 raises LEVELMAP to 6.
        Set("YOUWIN", 1); Set("YOUKILL", 3); Set("FRIENDKILL", 4); Set("ENEMYKILL", 6); Set("SELECTMAP", 5); Set("LEVELMAP", 5);
        Set("MYGOLD", 100f);
        var s = SummaryScreen();
        Frame();
        Assert.True(s._groupyouwin.activeSelf && !s._groupyoulose.activeSelf);
        Assert.Equal(new[] { "4/6", "3", "+1130 Gold", "+113 Experience", "MAP : 5" },
            new[] { s._lbScore.text, s._lbyoukill.text, s._lbTotalGold.text, s._lbTotalExpe.text, s._lbMapselect.text });
        // Gold 100 plus the 1130 won gives 1230, both stored and shown by the gold label.
        Assert.Equal(1230f, F("MYGOLD"));
        Assert.Equal("1230", s._MyGoldClass.GetComponent<Text>().text);
        // 113 experience at level 1 passes the 100 needed, leaving level 2 with 13; below, 250 +
        // 113 = 363 at level 3 leaves level 4 with 63, so each level here needs 100 times its
        // number.
        Assert.Equal((2, 13, 6), (I("LEVEL"), I("LEVELNUM"), I("LEVELMAP")));

        // Start order is not fixed: the summary may call its gold label and level bar before they start.
        Engine.Restart();
        // After the restart only these three keys are set, and no frame runs, so both calls act on
        // scripts that have woken but not started.
        Set("MYGOLD", 5f); Set("LEVEL", 3); Set("LEVELNUM", 250);
        var gold = Make<MyGold>(null, typeof(Text));
        var bar = LevelBar();
        gold.UpdateGold();
        bar.AddExperience(113);
        Assert.Equal(("5", 4, 63), (gold.GetComponent<Text>().text, I("LEVEL"), I("LEVELNUM")));
    }

    [Fact]
    public void LevelBarStartsAtLevelOneAndFillsWithExperience()
    {
        // A fresh bar after one frame stores LEVEL 1 and shows 0/100 with an empty fill; 30
        // experience then gives 30/100 and a fill of 0.3.
        var l = LevelBar();
        Frame();
        Assert.Equal(1, I("LEVEL"));
        Assert.Equal(("1", "0/100", 0f), (l._lbLEVEL.text, l._lbLEVELnum.text, l._lbLEVELimage.fillAmount));
        l.AddExperience(30);
        Assert.Equal(("30/100", 0.3f), (l._lbLEVELnum.text, l._lbLEVELimage.fillAmount));
    }

    [Fact]
    public void GoldAndScoreLabelsShowTheStoredValues()
    {
        Set("MYGOLD", 250f);
        Set("HIGHSCORE", 900f);
        var gold = Make<MyGold>(null, typeof(Text));
        var main = Make<MyGoldMain>(m => { m._lbMygold = Label(); m._lbAddGold = Label(); m._OlbAddGold = Obj(); m._animGold = Obj(); m._OlbmyGold = Obj(); });
        var score = Make<HighScore>(null, typeof(Text));
        Frame();
        Assert.Equal("250", gold.GetComponent<Text>().text);
        // 250 plus the 40 added gives 290 in the label and in MYGOLD, while the add label shows
        // +40; HIGHSCORE 900 shows as 900.
        main.ADDMyGold(40);
        Assert.Equal(("+40", "290", 290f), (main._lbAddGold.text, main._lbMygold.text, F("MYGOLD")));
        Assert.Equal("900", score.GetComponent<Text>().text);
    }

    [Fact]
    public void FreeGoldCountsDownThenPaysTheReward()
    {
        // Setting the network as reachable keeps the countdown from depending on the state of the
        // machine running the test.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Set("MYGOLD", 10f);
        var a = Reward();
        // After 1.5 s the timer reads 0 : 3 and the ON group is still hidden; by 6 s in all it is
        // shown.
        Run(1.5f);
        Assert.Equal(("+50$", "+50", "+50$"), (a._lbgoldwillAdd.text, a._lbgoldwillAdd2.text, a._lbgoldwillAdd3.text));
        Assert.Equal("0 : 3", a._lbtime.text);
        Assert.False(a._ON.activeSelf);
        Run(4.5f);
        Assert.Equal((true, false), (a._ON.activeSelf, a._OFF.activeSelf));
        // Collecting adds the shown 50 to 10 for 60, updates the gold label, draws a new reward
        // from 50 to 199, resets TIMEADD to 0 and switches back to OFF.
        a.btnAddCoin();
        Assert.Equal(60f, F("MYGOLD"));
        Assert.Equal("60", a._mygoldClass.GetComponent<Text>().text);
        float reward = F("ADDGOLD");
        Assert.InRange(reward, 50, 199);
        Assert.Equal(("+" + reward + "$", 0f), (a._lbgoldwillAdd.text, F("TIMEADD")));
        Assert.Equal((false, true), (a._ON.activeSelf, a._OFF.activeSelf));
    }

    [Fact]
    public void ShopSellsWeaponsAndArmourWithinLevelAndGold()
    {
        // Level 5, 300 gold and weapon 2 selected; locked needs level 9, as its label shows, so it
        // offers neither BUY nor SELECT.
        Set("LEVEL", 5); Set("MYGOLD", 300f); Set("SELECTMSWEAPON", 2);
        var shop = Shop();
        ItemWEAPONS dear = Weapon(shop, 150, 1), w = Weapon(shop, 200, 3), locked = Weapon(shop, 10, 9);
        ItemARMOR armor = Armor(shop, 50, 1);
        Frame();
        Assert.True(shop._TABWEAPON.activeSelf && !shop._TABARMOR.activeSelf);
        // The selection marker is moved under the selected weapon, w, and placed at the position
        // of that item's second child.
        Assert.Same(w.transform, shop._selectUIWeapon.transform.parent);
        Assert.Equal(w.transform.GetChild(1).localPosition, shop._selectUIWeapon.transform.localPosition);
        Assert.Equal((true, false, "BUY 200$"), (w._btnBUY.activeSelf, w._btnSELECT.activeSelf, BuyLabel(w._btnBUY)));
        Assert.Equal((false, false, true, "9"), (locked._btnBUY.activeSelf, locked._btnSELECT.activeSelf, locked._LevelItemRequiredO.activeSelf, locked._lbLevelItemRequired.text));
        // Buying w for 200 leaves 100, marks MSSUNG2 owned and swaps BUY for SELECT; dear at 150
        // then costs more than the 100 left, so nothing is bought and the message shows, hidden
        // again within 2.1 s.
        w.BUYSUNG();
        Assert.Equal((100f, 1, "100"), (F("MYGOLD"), I("MSSUNG2"), shop._mygoldClass.GetComponent<Text>().text));
        Assert.Equal((false, true), (w._btnBUY.activeSelf, w._btnSELECT.activeSelf));
        dear.BUYSUNG();
        Assert.Equal((100f, 0, true), (F("MYGOLD"), I("MSSUNG1"), shop._msg.activeSelf));
        Run(2.1f);
        Assert.False(shop._msg.activeSelf);
        // Selecting dear stores 1 under both SELECTMSWEAPON and SELECTSKIN.
        dear.SELECTSUNG();
        Assert.Equal((1, 1), (I("SELECTMSWEAPON"), I("SELECTSKIN")));
        shop.BTNTabArmorON();
        Assert.True(shop._TABARMOR.activeSelf && !shop._TABWEAPON.activeSelf);
        // Armour for 50 takes the 100 left down to 50 and moves the armour marker under it.
        armor.BUYARMOR();
        armor.SELECTARMOR();
        Assert.Equal((50f, 1, 1), (F("MYGOLD"), I("MSARMOR1"), I("SELECTMSARMOR")));
        Assert.Same(armor.transform, shop._selectUIArmor.transform.parent);
    }

    [Fact]
    public void UpgradesRaiseTheirLevelForGold()
    {
        Set("MYGOLD", 100f);
        var shop = Shop();
        Text a = Label(), b = Label(), c = Label(), d = Label();
        // Each upgrade costs 60 out of 100: the first buy raises its level to 1 and leaves 40; the
        // second, 40 being short of 60, changes nothing.
        var hp = Make<ItemHPUpgrade>(u => { u._managerUIShop = shop; u._goldbuy = 60; u._myHP = a; u._lbLevel = Label(); u._lbupgradelevel = Label(); });
        var fr = Make<ItemFriendUpgrade>(u => { u._managerUIShop = shop; u._goldbuy = 60; u._myFriend = b; u._lbLevel = Label(); u._lbupgradelevel = Label(); });
        var dam = Make<ItemDAMFriendUpgrade>(u => { u._managerUIShop = shop; u._goldbuy = 60; u._myDamFriend = c; u._lbLevel = Label(); u._lbupgradelevel = Label(); });
        var hpf = Make<ItemHPFriend>(u => { u._managerUIShop = shop; u._goldbuy = 60; u._myHPFriend = d; u._lbLevel = Label(); u._lbupgradelevel = Label(); });
        Frame();
        // At level 0 the labels show the base values 100, 5, 10 and 30, with the current level 1
        // and the next level 2.
        Assert.Equal(new[] { "100 YOUR HP", "5 FRIENDS", "10 DAM FRIENDS", "30 HP FRIENDS" }, new[] { a.text, b.text, c.text, d.text });
        Assert.Equal(("1", "2"), (hp._lbLevel.text, hp._lbupgradelevel.text));
        var buys = new (Action, string, Text, Text, string)[]
        {
            (hp.BUYUPGRADEHP, "LEVELHP", a, hp._lbLevel, "150 YOUR HP"),
            (fr.BUYUPGRADEFRIEND, "LEVELFRIEND", b, fr._lbLevel, "6 FRIENDS"),
            (dam.BUYUPGRADEDAMFRIEND, "LEVELDAMFRIEND", c, dam._lbLevel, "20 DAM FRIENDS"),
            (hpf.BUYUPGRADEHPFRIEND, "LEVELHPFRIEND", d, hpf._lbLevel, "40 HP FRIENDS"),
        };
        foreach (var (buy, key, label, level, text) in buys)
        {
            // Gold is refilled to 100 before each upgrade, so each one starts with exactly one
            // affordable buy.
            Set("MYGOLD", 100f);
            buy();
            Assert.Equal((1, text, "2", 40f), (I(key), label.text, level.text, F("MYGOLD")));
            buy();
            Assert.Equal((1, text, 40f), (I(key), label.text, F("MYGOLD")));
        }
        // After its buy the HP-friend upgrade shows 3 as the next level.
        Assert.Equal("3", hpf._lbupgradelevel.text);
    }

    [Fact]
    public void SoundToggleKeepsIconsSoundAndKeyInStep()
    {
        var m = Make<MuteUI>(u => { u._on = Obj(); u._off = Obj(); u._sound = Obj(); });
        Frame();
        // Unmuted at first: the on icon and the sound object are shown and MUTE is 0; a click
        // flips all three and stores 1.
        Assert.Equal((true, false, true, 0), (m._on.activeSelf, m._off.activeSelf, m._sound.activeSelf, I("MUTE")));
        m.ClickMute();
        Assert.Equal((false, true, false, 1), (m._on.activeSelf, m._off.activeSelf, m._sound.activeSelf, I("MUTE")));
        GameObject parent = Obj();
        Make<LoaddingMute>(l => l.transform.parent = parent.transform);
        Frame();
        // LoaddingMute must leave its parent within one frame; the second click then brings back
        // the unmuted state.
        Assert.Equal(0, parent.transform.childCount);
        m.ClickMute();
        Assert.Equal((true, false, true, 0), (m._on.activeSelf, m._off.activeSelf, m._sound.activeSelf, I("MUTE")));
        var click = Make<ClickSoundBTN>(c => { c._source = Make<AudioSource>(); c._sound = new AudioClip(); });
        // ClickSound plays the set clip once through the set source, which the stub records in
        // Played.
        click.ClickSound();
        Assert.Equal(new[] { click._sound }, click._source.Played);
    }

    [Fact]
    public void CheatAndResetToolsRewriteTheKeys()
    {
        var cheat = Make<Cheat>();
        // CheatG sets gold to 15000; ResetG sets the listed keys and gold back to 0.
        cheat.CheatG();
        Assert.Equal(15000f, F("MYGOLD"));
        string[] cleared = { "HIGHSCORE", "SELECTSKIN", "LEVEL", "LEVELSAO" };
        foreach (string key in cleared) Set(key, 4);
        cheat.ResetG();
        foreach (string key in cleared) Assert.Equal(0, I(key));
        Assert.Equal(0f, F("MYGOLD"));
        var reset = Make<RESETALL>();
        Frame();
        // RESETALL stores LEVEL 30 within its first frame; RESETGAME then zeroes the wiped keys
        // and sets LEVEL back to 1.
        Assert.Equal(30, I("LEVEL"));
        string[] wiped = { "NEWGAME", "LEVELHP", "LEVELFRIEND", "LEVELDAMFRIEND", "LEVELNUM", "SELECTSKIN", "SELECTMSWEAPON", "MSSUNG0", "MSSUNG39" };
        foreach (string key in wiped) Set(key, 4);
        reset.RESETGAME();
        foreach (string key in wiped) Assert.Equal(0, I(key));
        Assert.Equal(1, I("LEVEL"));
    }

    [Fact]
    public void MessageHidesItselfTwoSecondsAfterEachShow()
    {
        GameObject msg = Make<msghide>().gameObject;
        // The message hides between 1.9 and 2.1 s after it wakes, and again within 2.1 s of being
        // shown anew, so each show restarts the count.
        Run(1.9f);
        Assert.True(msg.activeSelf);
        Run(0.2f);
        Assert.False(msg.activeSelf);
        msg.SetActive(true);
        Run(2.1f);
        Assert.False(msg.activeSelf);
    }

    [Fact]
    public void DebugLabelFollowsTheSelectedMap()
    {
        Set("SELECTMAP", 4);
        var t = Make<TESTGAME>(g => g._lbtext = Label());
        Frame();
        Assert.Equal("select MAP:4", t._lbtext.text);
        // A SELECTMAP changed after the first frame shows in the label within 0.1 s, so the label
        // is refreshed while running, not only once.
        Set("SELECTMAP", 7);
        Run(0.1f);
        Assert.Equal("select MAP:7", t._lbtext.text);
    }

    [Fact]
    public void LoadingForwardsStraightToMain()
    {
        Make<LoaddingUI>();
        // LoaddingUI asks MAIN within its first frame.
        Frame();
        Assert.Equal("MAIN", Asked);
    }
}
