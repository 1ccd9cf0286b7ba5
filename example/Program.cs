using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part for one round of play on the stand-in for Unity: builds each screen from
/// the real script classes wired as the editor would, presses the buttons a player presses, runs
/// the loop, and lets the scene asked for decide the next screen.
/// Usage: dotnet run --project example -- [ship 1-3] [map]
/// </summary>
public static class Program
{
    static int ship = 1, map = 1;

    public static void Main(string[] args)
    {
        if (args.Length > 0) ship = int.Parse(args[0]);
        if (args.Length > 1) map = int.Parse(args[1]);
        Engine.Restart();
        var screens = new Dictionary<string, Action>
        {
            ["NEWGAME"] = NewGame,
            // The select screen's map button leads on to the map list.
            ["SELECT"] = MapList,
            ["LOADDING"] = Loading,
            ["MAIN"] = Battle, ["MAIN02"] = Battle, ["MAIN03"] = Battle, ["MAIN04"] = Battle, ["MAIN05"] = Battle,
            ["SUMMARY"] = Summary,
        };
        string scene = "NEWGAME";
        while (screens.TryGetValue(scene, out Action build))
        {
            build();
            if (SceneManager.RequestedScene == scene) break;
            scene = SceneManager.RequestedScene;
            Console.WriteLine("asks " + scene);
        }
    }

    static void NewGame()
    {
        Console.WriteLine("[NEWGAME] ship " + ship);
        var screen = Make<NewGameUImanager>(n => { n._iconMB01 = Obj(); n._iconMB02 = Obj(); n._iconMB03 = Obj(); });
        Engine.Run(Engine.Frame);
        if (ship == 2) screen.SELECTMB02(); else if (ship == 3) screen.SELECTMB03(); else screen.SELECTMB01();
    }

    static void MapList()
    {
        Console.WriteLine("[MAP]");
        var list = Make<LoaddingUISELECTMAP>(null, typeof(RectTransform));
        var rows = new List<ItemMAP>();
        for (int i = 1; i <= map; i++)
        {
            int number = i;
            rows.Add(Make<ItemMAP>(m => { m._map = number; m._ON = Obj(); m._OFF = Obj(); }));
        }
        Engine.Run(Engine.Frame);
        Vector3 at = list.transform.localPosition;
        Console.WriteLine($"  list at ({at.x}, {at.y}); LEVELMAP {PlayerPrefs.GetInt("LEVELMAP")}");
        foreach (ItemMAP row in rows) Console.WriteLine($"  map {row._map}: {(row._ON.activeSelf ? "ON" : "OFF")}");
        rows[map - 1].SELECTMAP();
    }

    static void Loading()
    {
        Console.WriteLine("[LOADDING]");
        ManagerLoaddingUI screen = LoadingScreen();
        Engine.Run(Engine.Frame);
        foreach (Text label in new[] { screen._lbMAP, screen._lbTongEnemy, screen._lbDamEnemy, screen._lbTongFriend, screen._lbDamFriend })
            Console.WriteLine("  " + label.text);
        RunWhileAsked("LOADDING");
    }

    static void Battle()
    {
        Console.WriteLine("[" + SceneManager.RequestedScene + "]");
        var enemies = new GameObject("EnemySpawner").AddComponent<EnemySpawner>();
        Make<ManagerIdle>(m => { m._enemySpawnerClass = enemies; m._friendSpawnerClass = new GameObject("FriendSpawner").AddComponent<FriendSpawner>(); });
        var player = Make<SetHPPlayer>(p => { p._lbnumHP = Label(); p._imageHP = Make<Image>(); }, typeof(DamageManager));
        var weapon = new GameObject("weapon", typeof(WeaponLauncher), typeof(SetWeaponPlayer), typeof(Damage), typeof(SetWeaponDAMPlayer));
        var enemy = new GameObject("enemy", typeof(DamageManager), typeof(Damage), typeof(SetHpEnemy), typeof(SetDamageEnemy));
        var friend = new GameObject("friend", typeof(DamageManager), typeof(Damage), typeof(SetHPFriend), typeof(SetDamageFriend));
        LoadSkinMB01UI skin = PlayerShip();
        Engine.Run(Engine.Frame);
        Console.WriteLine($"  enemy HP {enemy.GetComponent<DamageManager>().HP}, damage {enemy.GetComponent<Damage>().Damage}");
        Console.WriteLine($"  friend HP {friend.GetComponent<DamageManager>().HP}, damage {friend.GetComponent<Damage>().Damage}");
        Console.WriteLine($"  player HP {player.GetComponent<DamageManager>().HP}, label {player._lbnumHP.text}, bar {player._imageHP.fillAmount}");
        WeaponLauncher launcher = weapon.GetComponent<WeaponLauncher>();
        Console.WriteLine($"  weapon damage {weapon.GetComponent<Damage>().Damage}, ammo {launcher.Ammo}/{launcher.AmmoMax}, reload {launcher.ReloadTime}");
        Console.WriteLine($"  enemyCount {enemies.enemyCount}");
        for (int i = 0; i < skin.transform.childCount; i++)
        {
            Transform part = skin.transform.GetChild(i);
            Console.WriteLine($"  {part.gameObject.name}" + (part.childCount > 0 ? $" with {part.childCount} skin(s)" : ""));
        }
        // The battle is won: the object holding YouWinUI is enabled.
        Make<YouWinUI>();
        RunWhileAsked(SceneManager.RequestedScene);
    }

    static void Summary()
    {
        Console.WriteLine("[SUMMARY]");
        ManagerSummary summary = SummaryScreen();
        MyGold gold = summary._MyGoldClass;
        LoadLevelUI level = summary._MyLevelClass;
        Engine.Run(Engine.Frame);
        Console.WriteLine("  " + (summary._groupyouwin.activeSelf ? "YOU WIN" : "YOU LOSE"));
        foreach (Text label in new[] { summary._lbMapselect, summary._lbScore, summary._lbyoukill, summary._lbTotalGold, summary._lbTotalExpe })
            Console.WriteLine("  " + label.text);
        Console.WriteLine($"  gold {gold.GetComponent<Text>().text}, level {level._lbLEVEL.text}, experience {level._lbLEVELnum.text}");
        Console.WriteLine($"  LEVELMAP {PlayerPrefs.GetInt("LEVELMAP")}");
    }

    /// <summary>The loading screen with its labels.</summary>
    public static ManagerLoaddingUI LoadingScreen() => Make<ManagerLoaddingUI>(l =>
    {
        l._lbMAP = Label(); l._lbTongEnemy = Label(); l._lbDamEnemy = Label(); l._lbTongFriend = Label(); l._lbDamFriend = Label();
    });

    /// <summary>The player's ship with its three model and three effect prefabs.</summary>
    public static LoadSkinMB01UI PlayerShip() => Make<LoadSkinMB01UI>(s =>
    {
        s._prefabMB01 = Model("ship1"); s._prefabMB02 = Model("ship2"); s._prefabMB03 = Model("ship3");
        s._prefabEffectMB01 = Obj("effect1"); s._prefabEffectMB02 = Obj("effect2"); s._prefabEffectMB03 = Obj("effect3");
    });

    /// <summary>The level bar with its two labels and fill.</summary>
    public static LoadLevelUI LevelBar() => Make<LoadLevelUI>(l =>
    {
        l._lbLEVEL = Label(); l._lbLEVELnum = Label(); l._lbLEVELimage = Make<Image>();
    });

    /// <summary>The summary screen; its gold label and level bar wake, and so start, before it.</summary>
    public static ManagerSummary SummaryScreen() => Make<ManagerSummary>(s =>
    {
        s._groupyouwin = Obj("win"); s._groupyoulose = Obj("lose");
        s._lbScore = Label(); s._lbyoukill = Label(); s._lbTotalGold = Label(); s._lbTotalExpe = Label(); s._lbMapselect = Label();
        s._MyGoldClass = Make<MyGold>(null, typeof(Text));
        s._MyLevelClass = LevelBar();
    });

    /// <summary>Runs the loop until the screen asks another scene.</summary>
    static void RunWhileAsked(string scene)
    {
        for (int i = 0; i < 600 && SceneManager.RequestedScene == scene; i++) Engine.Run(0.1f);
    }

    static GameObject Obj(string name = "o") => new GameObject(name);

    public static Text Label() => Make<Text>();

    /// <summary>A ship model with three skin children, active or not, under the parent if one is given.</summary>
    public static GameObject Model(string name, Transform parent = null, bool skins = true)
    {
        GameObject model = Obj(name);
        model.transform.parent = parent;
        for (int i = 0; i < 3; i++)
        {
            GameObject skin = Obj("skin" + i);
            skin.SetActive(skins);
            skin.transform.parent = model.transform;
        }
        return model;
    }

    /// <summary>Adds the script to a new object, wires its fields before its Awake, then sets the
    /// object active, as a scene loads it.</summary>
    public static T Make<T>(Action<T> wire = null, params Type[] with) where T : Component
    {
        var go = new GameObject(typeof(T).Name, with);
        go.SetActive(false);
        T script = go.AddComponent<T>();
        wire?.Invoke(script);
        go.SetActive(true);
        return script;
    }
}
