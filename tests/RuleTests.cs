/*
 * Checks game rules by writing PlayerPrefs, building a screen and advancing one frame or a few
 * seconds. Each fact then asserts on labels, active flags, the requested scene or saved values.
 * Table facts loop over cases; only the scene test restarts the engine inside its loop.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on, related cases grouped.
/// </summary>
public class RuleTests : Play
{
    [Fact]
    public void EnemiesGrowByPhaseAndUnknownMapsPlayAsMapOne()
    {
        // Each row is map, enemy count and strength. Maps 0 and 41 fall outside the phases and
        // expect 5 enemies at 10 damage and 30 HP.
        var maps = new (int map, string count, string strength)[]
        {
            (2, "7", "10 DAM _ 30 HP"), (9, "5", "30 DAM _ 50 HP"), (15, "9", "40 DAM _ 60 HP"), (24, "10", "60 DAM _ 80 HP"),
            (30, "7", "80 DAM _ 100 HP"), (33, "5", "90 DAM _ 100 HP"), (36, "10", "100 DAM _ 150 HP"),
            (37, "5", "100 DAM _ 200 HP"), (40, "10", "100 DAM _ 500 HP"), (0, "5", "10 DAM _ 30 HP"), (41, "5", "10 DAM _ 30 HP"),
        };
        foreach (var (map, count, strength) in maps)
        {
            Set("SELECTMAP", map);
            var l = LoadingScreen();
            Frame();
            Assert.Equal((count + " ENEMY", strength), (l._lbTongEnemy.text, l._lbDamEnemy.text));
            // The saved FINALDAMENEMY and FINALHPENEMY ints must rebuild the label's text.
            Assert.Equal(strength, I("FINALDAMENEMY") + " DAM _ " + I("FINALHPENEMY") + " HP");
        }
    }

    [Fact]
    public void WeaponTableEndsAndTheUnsetWeapon()
    {
        // Each tuple is damage, armour and reload. The unset weapon 0 expects 15 damage, below
        // weapon 1's 20.
        foreach (var (weapon, stats) in new[] { (1, (20, 2, 3.5f)), (39, (500, 50, 0.1f)), (0, (15, 2, 3.5f)) })
        {
            Set("SELECTMSWEAPON", weapon);
            LoadingScreen();
            Frame();
            Assert.Equal(stats, (I("WEAPONDAM"), I("WEAPONAMMOR"), F("WEAPONRELOAD")));
        }
    }

    [Fact]
    public void FirstMapsAlwaysAskMainAndLaterMapsOneOfTheFiveBattleScenes()
    {
        var asked = new HashSet<string>();
        foreach (int map in new[] { 0, 1, 7 })
        {
            // Maps 0 and 1 must ask for MAIN on every fresh run, while map 7's forty runs must
            // produce at least two different scenes.
            for (int i = 0; i < 40; i++)
            {
                Engine.Restart();
                Set("SELECTMAP", map);
                LoadingScreen();
                Run(3.1f);
                if (map < 2) Assert.Equal("MAIN", Asked); else asked.Add(Asked);
            }
        }
        // Only map 7's scenes are collected, and each must be one of the five names.
        Assert.Subset(new HashSet<string> { "MAIN", "MAIN02", "MAIN03", "MAIN04", "MAIN05" }, asked);
        Assert.True(asked.Count > 1);
    }

    [Fact]
    public void LostBattleAndWinOnAnEarlierMapUnlockNothing()
    {
        // With no YOUWIN the battle is a loss: 3 own and 4 friendly kills pay 730 gold. LEVELMAP
        // stays 5 even though the played map equals it.
        Set("YOUKILL", 3); Set("FRIENDKILL", 4); Set("SELECTMAP", 5); Set("LEVELMAP", 5);
        var s = SummaryScreen();
        Frame();
        Assert.True(s._groupyoulose.activeSelf && !s._groupyouwin.activeSelf);
        Assert.Equal(("+730 Gold", "+73 Experience", 730f, 5), (s._lbTotalGold.text, s._lbTotalExpe.text, F("MYGOLD"), I("LEVELMAP")));
        Engine.Restart();
        // A win on map 3, below the reached map 5, must leave LEVELMAP unchanged.
        Set("YOUWIN", 1); Set("SELECTMAP", 3); Set("LEVELMAP", 5);
        SummaryScreen();
        Frame();
        Assert.Equal(5, I("LEVELMAP"));
    }

    [Fact]
    public void ExperienceCrossingSeveralLevelsPaysEachLevelsThreshold()
    {
        var l = LevelBar();
        Frame();
        // 350 experience crosses two levels. After the thresholds for levels 1 and 2 are paid, 50
        // remains at level 3, shown against 300.
        l.AddExperience(350);
        Assert.Equal((3, 50, "3", "50/300"), (I("LEVEL"), I("LEVELNUM"), l._lbLEVEL.text, l._lbLEVELnum.text));
    }

    [Fact]
    public void ShopHighlightsTheSavedArmour()
    {
        // Saved armour 2 is the second row, so the highlight moves under it to its marker at (0,
        // -2, 0).
        Set("SELECTMSARMOR", 2);
        var shop = Shop();
        Armor(shop, 10, 1);
        ItemARMOR saved = Armor(shop, 10, 1);
        Frame();
        Assert.Same(saved.transform, shop._selectUIArmor.transform.parent);
        Assert.Equal(saved.transform.GetChild(1).localPosition, shop._selectUIArmor.transform.localPosition);
    }

    [Fact]
    public void OwnedArmourBelowItsLevelStaysLocked()
    {
        Set("LEVEL", 2);
        Set("MSARMOR1", 1);
        // The armour is owned but needs level 5 against the player's level 2, so only the level
        // requirement shows.
        ItemARMOR a = Armor(Shop(), 10, 5);
        Frame();
        Assert.Equal((false, false, true), (a._btnBUY.activeSelf, a._btnSELECT.activeSelf, a._LevelItemRequiredO.activeSelf));
    }

    [Fact]
    public void FreeGoldWithoutNetworkNeverCountsDown()
    {
        // After six seconds without network the label reads NOT WIFI, and _ON, built inactive, is
        // still off.
        Application.internetReachability = NetworkReachability.NotReachable;
        var a = Reward();
        Run(6);
        Assert.Equal(("NOT WIFI", false), (a._lbtime.text, a._ON.activeSelf));
    }

    [Fact]
    public void UnsetShipIsModelOneWithoutEffectAtSkinZero()
    {
        GameObject root = Obj();
        var s = SelectScreen(root);
        // With no saved ship only model one stays under the root, with child 0 on and child 1 off.
        Assert.Same(s.MAYBAY01, root.transform.GetChild(0).gameObject);
        Assert.Equal(1, root.transform.childCount);
        Assert.Equal((true, false), (s.MAYBAY01.transform.GetChild(0).gameObject.activeSelf, s.MAYBAY01.transform.GetChild(1).gameObject.activeSelf));
        s.SHOPGAME();
        Assert.Equal("SHOP1", Asked);
        Transform ship = PlayerShip().transform;
        Frame();
        Assert.Equal(1, ship.childCount);
        Assert.Equal(("ship1(Clone)", 1), (ship.GetChild(0).gameObject.name, ship.GetChild(0).childCount));
    }

    [Fact]
    public void MapListScrollsToThePageOfTheReachedMap()
    {
        // Maps 6 and 40 scroll to their x with y -229.8, while map 41 leaves the list at the
        // origin.
        foreach (var (reached, x) in new[] { (6, 3376.7f), (40, -3202.4f), (41, 0f) })
        {
            Set("LEVELMAP", reached);
            var list = Make<LoaddingUISELECTMAP>(null, typeof(RectTransform));
            Frame();
            Assert.Equal(new Vector3(x, x == 0 ? 0 : -229.8f, 0), list.transform.localPosition);
        }
    }
}
