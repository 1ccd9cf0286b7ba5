/*
 * Base class for the test classes. Its constructor restarts the engine, so each test begins on
 * fresh static state. Its helpers create game objects, advance time, and read and write
 * PlayerPrefs. They also assemble screen components with their fields assigned, so shop items
 * arrive numbered by their place in their group. The global static using lets every test file call
 * Program's members, such as Make, Label and Model, unqualified.
 */
global using static Program;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test afresh on the stand-in and builds objects wired as the editor would, with the
/// example's Make, Label and screens.
/// </summary>
public abstract class Play
{
    protected Play() => Engine.Restart();

    /// <summary>
    /// The object is parented before its active flag is set, so a parent plus false gives an
    /// inactive child.
    /// </summary>
    protected static GameObject Obj(Transform parent = null, bool active = true)
    {
        var go = new GameObject("o");
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    protected static Image Bar() => Make<Image>();
    protected static void Run(float seconds) => Engine.Run(seconds);
    protected static void Frame() => Engine.Run(Engine.Frame);
    protected static string Asked => SceneManager.RequestedScene;
    protected static int I(string key) => PlayerPrefs.GetInt(key);
    protected static float F(string key) => PlayerPrefs.GetFloat(key);
    protected static void Set(string key, int value) => PlayerPrefs.SetInt(key, value);
    protected static void Set(string key, float value) => PlayerPrefs.SetFloat(key, value);

    protected static LoadMBUISELECT SelectScreen(GameObject root) => Make<LoadMBUISELECT>(s =>
    {
        s.MAYBAY01 = Model("m1", root.transform, false);
        s.MAYBAY02 = Model("m2", root.transform, false);
        s.MAYBAY03 = Model("m3", root.transform, false);
    });

    protected static AddGold Reward() => Make<AddGold>(a =>
    {
        // _ON starts inactive while _OFF and the group start active.
        a._OFF = Obj(); a._ON = Obj(null, false); a._ADDGoldGroup = Obj(); a._lbtime = Label();
        a._mygoldClass = Make<MyGold>(null, typeof(Text));
        a._lbgoldwillAdd = Label(); a._lbgoldwillAdd2 = Label(); a._lbgoldwillAdd3 = Label();
    });

    protected static ManagerUISHOP Shop() => Make<ManagerUISHOP>(s =>
    {
        s._tabWeaponON = Obj(); s._tabWeaponOFF = Obj(); s._tabArmorON = Obj(); s._tabArmorOFF = Obj();
        s._TABWEAPON = Obj(); s._TABARMOR = Obj();
        s._msg = Obj(null, false);
        s._msg.AddComponent<msghide>();
        s._mygoldClass = Make<MyGold>(null, typeof(Text));
        s._WeaponGroup = Obj(); s._ArmorGroup = Obj(); s._selectUIWeapon = Obj(); s._selectUIArmor = Obj();
    });

    /// <summary>A shop row under its group, numbered from 1 in order; child 1 marks the highlight.</summary>
    protected static GameObject Row(GameObject group)
    {
        // The row is created inactive. Its second child sits at y equal to minus the group's child
        // count, which already counts this row, so the third row's marker lies at (0, -3, 0) and
        // each row's marker has its own position.
        GameObject row = Obj(group.transform, false);
        Obj(row.transform);
        Obj(row.transform).transform.localPosition = new Vector3(0, -group.transform.childCount, 0);
        return row;
    }

    protected static ItemWEAPONS Weapon(ManagerUISHOP shop, float price, int level)
    {
        // The weapon number is the child count after Row added this row, so the first weapon is 1.
        // Its skin is that number mod 3, giving 1, 2, 0, 1 for weapons 1 to 4.
        GameObject row = Row(shop._WeaponGroup);
        ItemWEAPONS w = row.AddComponent<ItemWEAPONS>();
        w._MSSung = shop._WeaponGroup.transform.childCount; w._SkinNum = w._MSSung % 3;
        w._manager = shop; w._goldbuy = price; w._LevelItemRequired = level; w._SelectUI = shop._selectUIWeapon;
        // The price label becomes the buy button's first child, which is where BuyLabel reads it
        // back.
        w._btnBUY = Obj(); Label().transform.parent = w._btnBUY.transform;
        w._btnSELECT = Obj(); w._LevelItemRequiredO = Obj(); w._lbLevelItemRequired = Label();
        // Activation comes last, after every field is assigned.
        row.SetActive(true);
        return w;
    }

    protected static ItemARMOR Armor(ManagerUISHOP shop, float price, int level)
    {
        GameObject row = Row(shop._ArmorGroup);
        ItemARMOR a = row.AddComponent<ItemARMOR>();
        a._MSArmor = shop._ArmorGroup.transform.childCount;
        a._manager = shop; a._goldbuy = price; a._LevelItemRequired = level; a._SelectUI = shop._selectUIArmor;
        a._btnBUY = Obj(); Label().transform.parent = a._btnBUY.transform;
        a._btnSELECT = Obj(); a._LevelItemRequiredO = Obj(); a._lbLevelItemRequired = Label();
        row.SetActive(true);
        return a;
    }

    protected static string BuyLabel(GameObject button) => button.transform.GetChild(0).GetComponent<Text>().text;
}
