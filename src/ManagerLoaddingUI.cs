/*
 * Prepares a match while the loading screen is shown. On start it turns the chosen weapon number
 * into damage, ammo and reload values, then turns the chosen map number into an enemy count,
 * damage and HP from a fixed table. It also derives the friend count, damage and HP from stored
 * upgrade levels. Every result is written back to PlayerPrefs, and the map, enemy and friend
 * figures are shown in the labels. Three seconds after start, a coroutine loads a gameplay scene
 * chosen from the map number and a random roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ManagerLoaddingUI : MonoBehaviour {
    /// <summary>
    /// The labels are public so Unity serializes them for the Inspector. Start and LoadFriends set
    /// the text of every one of them, so each must be assigned or setting it throws a
    /// NullReferenceException.
    /// </summary>
    public Text _lbMAP;
    public Text _lbTongFriend;
    public Text _lbDamFriend;
    public Text _lbTongEnemy;
    public Text _lbDamEnemy;
    /// <summary>
    /// Enemy count, damage and HP for the selected map. LoadEnemy fills them and Start shows them
    /// on the labels.
    /// </summary>
    int _tongEnemy;
    int _DamEnemy;
    int _HpEnemy;

    /// <summary>
    /// Stored upgrade levels and the friend stats derived from them in LoadFriends.
    /// </summary>
    int _LevelFriend;
    int _LevelHPFriend;
    int _LevelDAMFriend;
    int _tongFriend;
    int _DamFriend;
    int _HpFriend;
    /// <summary>
    /// Map number read from SELECTMAP. It is 0 when the key has never been set, because GetInt
    /// returns 0 by default.
    /// </summary>
    int _selectMap;
	// Use this for initialization
	void Start () {
        // Weapon values depend only on SELECTMSWEAPON, so this call does not need the map to be
        // read first.
        LoadDataMSSUNG();
        // _selectMap must be set before LoadEnemy, because LoadEnemy switches on this field and
        // does not read the key itself.
        _selectMap = PlayerPrefs.GetInt("SELECTMAP");
        LoadEnemy();
        // These labels read the fields LoadEnemy just filled. For map 10 they show "7 ENEMY" and
        // "30 DAM _ 50 HP".
        _lbTongEnemy.text = _tongEnemy.ToString() + " ENEMY";
        _lbDamEnemy.text = _DamEnemy.ToString() + " DAM _ " + _HpEnemy.ToString() + " HP";
        _lbMAP.text = "MAP " + _selectMap.ToString();
        // LoadFriends sets the two friend labels itself and saves its own keys.
        LoadFriends();

        // The scene switch is deferred by the coroutine, so the labels stay visible for about
        // three seconds before the next scene loads.
        StartCoroutine(waitLoaddingGame());
	}

    /// <summary>
    /// Waits three seconds and then loads a scene. Maps below 2 always get MAIN; any other map gets
    /// one of five scenes from a random roll.
    /// </summary>
    IEnumerator waitLoaddingGame()
    {
        yield return new WaitForSeconds(3f);
        // SELECTMAP is read again after the wait rather than taken from the field, so a change to
        // the key during the delay affects the choice.
        _selectMap = PlayerPrefs.GetInt("SELECTMAP");
        // Random.Range with int arguments excludes the upper bound, so ram is 0 to 4. Values 1 to
        // 4 pick MAIN02 to MAIN05 and 0 falls through to the final else, so each of the five
        // scenes has a 1 in 5 chance.
        int ram = UnityEngine.Random.Range(0, 5);
        // Map 0 or 1, including an unset key, always loads MAIN whatever the roll.
        if (_selectMap<2)
        {
            Application.LoadLevel("MAIN");
        }else if (ram == 4)
        {
            Application.LoadLevel("MAIN05");
        }else if (ram == 1)
        {
            Application.LoadLevel("MAIN02");
        }
        else if (ram == 2)
        {
            Application.LoadLevel("MAIN03");
        }
        else if (ram == 3)
        {
            Application.LoadLevel("MAIN04");
        }
        else
        {
            // Reached only when ram is 0 for maps 2 and above.
            Application.LoadLevel("MAIN");
        }
        yield return 0;
    }

    /// <summary>
    /// Looks up enemy count, damage and HP for _selectMap, then stores them in the fields and in
    /// PlayerPrefs. Maps 1 to 32 form groups of four whose counts run 5, 7, 9, 10, while damage and
    /// HP each rise by 10 from one group to the next. Maps 33 to 40 come in pairs with counts 5 and
    /// 10.
    /// </summary>
    void LoadEnemy()
    {
        switch (_selectMap)
        {
            //PAHSE 1:
            case 1:
                // Map 1 is the weakest setting: 5 enemies at 10 damage and 30 HP. The default case
                // repeats these numbers.
                _tongEnemy = 5;
                _DamEnemy = 10;
                _HpEnemy = 30;
                break;
            case 2:
                _tongEnemy = 7;
                _DamEnemy = 10;
                _HpEnemy = 30;
                break;
            case 3:
                _tongEnemy = 9;
                _DamEnemy = 10;
                _HpEnemy = 30;
                break;
            case 4:
                _tongEnemy = 10;
                _DamEnemy = 10;
                _HpEnemy = 30;
                break;
            //PAHSE 2:
            case 5:
                // The second group: counts restart at 5, and damage and HP are each 10 higher than
                // maps 1 to 4.
                _tongEnemy = 5;
                _DamEnemy = 20;
                _HpEnemy = 40;
                break;
            case 6:
                _tongEnemy = 7;
                _DamEnemy = 20;
                _HpEnemy = 40;
                break;
            case 7:
                _tongEnemy = 9;
                _DamEnemy = 20;
                _HpEnemy = 40;
                break;
            case 8:
                _tongEnemy = 10;
                _DamEnemy = 20;
                _HpEnemy = 40;
                break;
            // Maps 9 to 12 continue the pattern with damage 30 and HP 50.
            case 9:
                _tongEnemy = 5;
                _DamEnemy = 30;
                _HpEnemy = 50;
                break;
            case 10:
                _tongEnemy = 7;
                _DamEnemy = 30;
                _HpEnemy = 50;
                break;
            case 11:
                _tongEnemy = 9;
                _DamEnemy = 30;
                _HpEnemy = 50;
                break;
            case 12:
                _tongEnemy = 10;
                _DamEnemy = 30;
                _HpEnemy = 50;
                break;
            //PAHSE 3:
            case 13:
                _tongEnemy = 5;
                _DamEnemy = 40;
                _HpEnemy = 60;
                break;
            case 14:
                _tongEnemy = 7;
                _DamEnemy = 40;
                _HpEnemy = 60;
                break;
            case 15:
                _tongEnemy = 9;
                _DamEnemy = 40;
                _HpEnemy = 60;
                break;
            case 16:
                _tongEnemy = 10;
                _DamEnemy = 40;
                _HpEnemy = 60;
                break;
            case 17:
                _tongEnemy = 5;
                _DamEnemy = 50;
                _HpEnemy = 70;
                break;
            case 18:
                _tongEnemy = 7;
                _DamEnemy = 50;
                _HpEnemy = 70;
                break;
            case 19:
                _tongEnemy = 9;
                _DamEnemy = 50;
                _HpEnemy = 70;
                break;
            case 20:
                _tongEnemy = 10;
                _DamEnemy = 50;
                _HpEnemy = 70;
                break;
            //PAHSE 4:
            case 21:
                _tongEnemy = 5;
                _DamEnemy = 60;
                _HpEnemy = 80;
                break;
            case 22:
                _tongEnemy = 7;
                _DamEnemy = 60;
                _HpEnemy = 80;
                break;
            case 23:
                _tongEnemy = 9;
                _DamEnemy = 60;
                _HpEnemy = 80;
                break;
            case 24:
                _tongEnemy = 10;
                _DamEnemy = 60;
                _HpEnemy = 80;
                break;
            case 25:
                _tongEnemy = 5;
                _DamEnemy = 70;
                _HpEnemy = 90;
                break;
            case 26:
                _tongEnemy = 7;
                _DamEnemy = 70;
                _HpEnemy = 90;
                break;
            case 27:
                _tongEnemy = 9;
                _DamEnemy = 70;
                _HpEnemy = 90;
                break;
            case 28:
                _tongEnemy = 10;
                _DamEnemy = 70;
                _HpEnemy = 90;
                break;
            //Phase 5
            case 29:
                _tongEnemy = 5;
                _DamEnemy = 80;
                _HpEnemy = 100;
                break;
            case 30:
                _tongEnemy = 7;
                _DamEnemy = 80;
                _HpEnemy = 100;
                break;
            case 31:
                _tongEnemy = 9;
                _DamEnemy = 80;
                _HpEnemy = 100;
                break;
            case 32:
                _tongEnemy = 10;
                _DamEnemy = 80;
                _HpEnemy = 100;
                break;
            // From here maps come in pairs with counts of only 5 and 10. HP stays at 100 while
            // damage rises to 90.
            case 33:
                _tongEnemy = 5;
                _DamEnemy = 90;
                _HpEnemy = 100;
                break;
            case 34:
                _tongEnemy = 10;
                _DamEnemy = 90;
                _HpEnemy = 100;
                break;
            //Phase6:
            case 35:
                // HP jumps by 50 here instead of 10. Damage reaches 100 and stays there up to map
                // 40.
                _tongEnemy = 5;
                _DamEnemy = 100;
                _HpEnemy = 150;
                break;
            case 36:
                _tongEnemy = 10;
                _DamEnemy = 100;
                _HpEnemy = 150;
                break;
            //Phase7:
            case 37:
                // Only HP changes from the previous pair, rising from 150 to 200.
                _tongEnemy = 5;
                _DamEnemy = 100;
                _HpEnemy = 200;
                break;
            case 38:
                _tongEnemy = 10;
                _DamEnemy = 100;
                _HpEnemy = 200;
                break;
            //Phase8
            case 39:
                // The final pair keeps damage at 100 and raises HP to 500.
                _tongEnemy = 5;
                _DamEnemy = 100;
                _HpEnemy = 500;
                break;
            case 40:
                _tongEnemy = 10;
                _DamEnemy = 100;
                _HpEnemy = 500;
                break;
            default:
                // Any map outside 1 to 40, including 0 from an unset SELECTMAP or a negative
                // value, gets the map 1 numbers.
                _tongEnemy = 5;
                _DamEnemy = 10;
                _HpEnemy = 30;
                break;

        }
        // The stats are persisted under the FINAL keys. The labels in Start read the fields, not
        // these keys.
        PlayerPrefs.SetInt("FINALTOTALENEMY", _tongEnemy);
        PlayerPrefs.SetInt("FINALHPENEMY", _HpEnemy);
        PlayerPrefs.SetInt("FINALDAMENEMY", _DamEnemy);
    }

    /// <summary>
    /// Derives friend stats linearly from three stored upgrade levels, shows them, and stores them
    /// under the FINAL friend keys. With every level at 0 the friends get 5 members, 10 damage and
    /// 30 HP, the same damage and HP as the map 1 enemy.
    /// </summary>
    void LoadFriends()
    {
        _LevelFriend = PlayerPrefs.GetInt("LEVELFRIEND");
        // Five friends at level 0 and one more per level, so level 3 gives 8.
        _tongFriend = _LevelFriend + 5;
        _lbTongFriend.text = _tongFriend.ToString() + " FRIEND";

        //Dam - HP
        _LevelHPFriend = PlayerPrefs.GetInt("LEVELHPFRIEND");
        // Level 0 gives 30 HP and each level adds 10, so level 4 gives 70.
        _HpFriend = _LevelHPFriend * 10 + 30;

        _LevelDAMFriend = PlayerPrefs.GetInt("LEVELDAMFRIEND");
        // Level 0 gives 10 damage and each level adds 10, so level 2 gives 30.
        _DamFriend = _LevelDAMFriend * 10 + 10;

        // Uses the same "DAM _ HP" format as the enemy label, so the two sides read side by side.
        _lbDamFriend.text = _DamFriend.ToString() + " DAM _ " + _HpFriend.ToString() + " HP";

        //Save:
        PlayerPrefs.SetInt("FINALTOTALFRIEND", _tongFriend);
        PlayerPrefs.SetInt("FINALHPFRIEND", _HpFriend);
        PlayerPrefs.SetInt("FINALDAMFRIEND", _DamFriend);
    }

    #region Weapons
    /// <summary>
    /// Maps SELECTMSWEAPON to values written to WEAPONDAM, WEAPONAMMOR and WEAPONRELOAD. Reload
    /// never rises as the number grows: it falls from 3.5 for weapons 1 and 2 to 0.1 for weapons 35
    /// to 39. Within each reload tier, damage and ammo climb in small zigzags.
    /// </summary>
    void LoadDataMSSUNG()
    {
        switch (PlayerPrefs.GetInt("SELECTMSWEAPON"))
        {
            // Weapon 1 stores 20 damage, 2 ammo and 3.5 reload.
            case 1:
                PlayerPrefs.SetInt("WEAPONDAM", 20);
                PlayerPrefs.SetInt("WEAPONAMMOR", 2);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 3.5f);

                break;
            case 2:
                PlayerPrefs.SetInt("WEAPONDAM", 15);
                PlayerPrefs.SetInt("WEAPONAMMOR", 3);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 3.5f);

                break;
            case 3:
                PlayerPrefs.SetInt("WEAPONDAM", 15);
                PlayerPrefs.SetInt("WEAPONAMMOR", 2);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 3f);

                break;
            case 4:
                PlayerPrefs.SetInt("WEAPONDAM", 20);
                PlayerPrefs.SetInt("WEAPONAMMOR", 3);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 3f);

                break;
            case 5:
                PlayerPrefs.SetInt("WEAPONDAM", 30);
                PlayerPrefs.SetInt("WEAPONAMMOR", 3);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 3f);

                break;
            case 6:
                PlayerPrefs.SetInt("WEAPONDAM", 20);
                PlayerPrefs.SetInt("WEAPONAMMOR", 4);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 3f);

                break;
            case 7:
                PlayerPrefs.SetInt("WEAPONDAM", 20);
                PlayerPrefs.SetInt("WEAPONAMMOR", 3);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2.5f);

                break;
            case 8:
                PlayerPrefs.SetInt("WEAPONDAM", 30);
                PlayerPrefs.SetInt("WEAPONAMMOR", 4);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2.5f);

                break;
            case 9:
                PlayerPrefs.SetInt("WEAPONDAM", 40);
                PlayerPrefs.SetInt("WEAPONAMMOR", 4);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2.5f);

                break;
            case 10:
                PlayerPrefs.SetInt("WEAPONDAM", 30);
                PlayerPrefs.SetInt("WEAPONAMMOR", 5);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2.5f);

                break;
            case 11:
                PlayerPrefs.SetInt("WEAPONDAM", 30);
                PlayerPrefs.SetInt("WEAPONAMMOR", 4);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2f);

                break;
            // Example: weapon 12 stores 40, 5 and 2f, while weapon 11 in the same reload tier
            // stores 30, 4 and 2f.
            case 12:
                PlayerPrefs.SetInt("WEAPONDAM", 40);
                PlayerPrefs.SetInt("WEAPONAMMOR", 5);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2f);

                break;
            case 13:
                PlayerPrefs.SetInt("WEAPONDAM", 50);
                PlayerPrefs.SetInt("WEAPONAMMOR", 5);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2f);

                break;
            case 14:
                PlayerPrefs.SetInt("WEAPONDAM", 40);
                PlayerPrefs.SetInt("WEAPONAMMOR", 6);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 2f);

                break;
            case 15:
                PlayerPrefs.SetInt("WEAPONDAM", 40);
                PlayerPrefs.SetInt("WEAPONAMMOR", 5);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.6f);

                break;
            case 16:
                PlayerPrefs.SetInt("WEAPONDAM", 50);
                PlayerPrefs.SetInt("WEAPONAMMOR", 6);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.6f);

                break;
            case 17:
                PlayerPrefs.SetInt("WEAPONDAM", 60);
                PlayerPrefs.SetInt("WEAPONAMMOR", 6);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.6f);

                break;
            case 18:
                PlayerPrefs.SetInt("WEAPONDAM", 50);
                PlayerPrefs.SetInt("WEAPONAMMOR", 7);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.6f);

                break;
            case 19:
                PlayerPrefs.SetInt("WEAPONDAM", 50);
                PlayerPrefs.SetInt("WEAPONAMMOR", 6);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.3f);

                break;
            case 20:
                PlayerPrefs.SetInt("WEAPONDAM", 60);
                PlayerPrefs.SetInt("WEAPONAMMOR", 7);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.3f);

                break;
            case 21:
                PlayerPrefs.SetInt("WEAPONDAM", 70);
                PlayerPrefs.SetInt("WEAPONAMMOR", 7);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.3f);

                break;
            case 22:
                PlayerPrefs.SetInt("WEAPONDAM", 60);
                PlayerPrefs.SetInt("WEAPONAMMOR", 8);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1.3f);

                break;
            case 23:
                PlayerPrefs.SetInt("WEAPONDAM", 60);
                PlayerPrefs.SetInt("WEAPONAMMOR", 7);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1f);

                break;
            case 24:
                PlayerPrefs.SetInt("WEAPONDAM", 70);
                PlayerPrefs.SetInt("WEAPONAMMOR", 8);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1f);

                break;
            case 25:
                PlayerPrefs.SetInt("WEAPONDAM", 80);
                PlayerPrefs.SetInt("WEAPONAMMOR", 8);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1f);

                break;
            case 26:
                PlayerPrefs.SetInt("WEAPONDAM", 70);
                PlayerPrefs.SetInt("WEAPONAMMOR", 9);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 1f);

                break;
            case 27:
                PlayerPrefs.SetInt("WEAPONDAM", 70);
                PlayerPrefs.SetInt("WEAPONAMMOR", 8);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .75f);

                break;
            case 28:
                PlayerPrefs.SetInt("WEAPONDAM", 80);
                PlayerPrefs.SetInt("WEAPONAMMOR", 9);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .75f);

                break;
            case 29:
                PlayerPrefs.SetInt("WEAPONDAM", 90);
                PlayerPrefs.SetInt("WEAPONAMMOR", 9);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .75f);

                break;
            case 30:
                PlayerPrefs.SetInt("WEAPONDAM", 80);
                PlayerPrefs.SetInt("WEAPONAMMOR", 10);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .75f);

                break;
            case 31:
                PlayerPrefs.SetInt("WEAPONDAM", 80);
                PlayerPrefs.SetInt("WEAPONAMMOR", 9);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .5f);

                break;
            case 32:
                PlayerPrefs.SetInt("WEAPONDAM", 90);
                PlayerPrefs.SetInt("WEAPONAMMOR", 10);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .5f);

                break;
            case 33:
                PlayerPrefs.SetInt("WEAPONDAM", 100);
                PlayerPrefs.SetInt("WEAPONAMMOR", 10);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .5f);

                break;
            case 34:
                PlayerPrefs.SetInt("WEAPONDAM", 90);
                PlayerPrefs.SetInt("WEAPONAMMOR", 15);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .5f);

                break;
            // Reload drops from 0.5 to 0.1 here and stays at 0.1 up to weapon 39.
            case 35:
                PlayerPrefs.SetInt("WEAPONDAM", 90);
                PlayerPrefs.SetInt("WEAPONAMMOR", 10);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .1f);

                break;
            case 36:
                PlayerPrefs.SetInt("WEAPONDAM", 100);
                PlayerPrefs.SetInt("WEAPONAMMOR", 15);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .1f);

                break;
            case 37:
                PlayerPrefs.SetInt("WEAPONDAM", 150);
                PlayerPrefs.SetInt("WEAPONAMMOR", 20);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .1f);

                break;
            // The last two weapons jump sharply: 38 stores 200 damage and 30 ammo, and 39 stores
            // 500 and 50.
            case 38:
                PlayerPrefs.SetInt("WEAPONDAM", 200);
                PlayerPrefs.SetInt("WEAPONAMMOR", 30);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .1f);

                break;
            case 39:
                PlayerPrefs.SetInt("WEAPONDAM", 500);
                PlayerPrefs.SetInt("WEAPONAMMOR", 50);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", .1f);

                break;
            default:
                // Any number outside 1 to 39, including 0 when the key is unset, gets 15 damage, 2
                // ammo and 3.5 reload. No numbered case uses this combination.
                PlayerPrefs.SetInt("WEAPONDAM", 15);
                PlayerPrefs.SetInt("WEAPONAMMOR", 2);//WEAPONAMMOR
                PlayerPrefs.SetFloat("WEAPONRELOAD", 3.5f);


                break;

        }
    }
    #endregion
}
