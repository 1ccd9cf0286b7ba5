/*
 * Shows and upgrades the friends' damage level saved as LEVELDAMFRIEND; each purchase that GetBUY
 * accepts adds one level, saves it and redraws the labels.
 */
using UnityEngine;
using UnityEngine.UI;
public class ItemDAMFriendUpgrade : MonoBehaviour {

	public ManagerUISHOP _managerUIShop;
	public Text _myDamFriend;
	public Text _lbupgradelevel;
	public Text _lbLevel;

	private int _LevelDamFriend;
	public float _goldbuy;

	// Use this for initialization
	void Start () {
		LoadItemUpdate();
	}
	void LoadItemUpdate()
	{
		_LevelDamFriend = PlayerPrefs.GetInt("LEVELDAMFRIEND");
		// Level 0 shows 10 damage, each level adds 10: level 2 shows 30.
		_myDamFriend.text = (_LevelDamFriend * 10 + 10) .ToString() + " DAM FRIENDS";
		// Levels display one-based, with the next level one higher.
		_lbLevel.text = (_LevelDamFriend + 1).ToString();
		_lbupgradelevel.text = (_LevelDamFriend + 2).ToString();
	}
	public void BUYUPGRADEDAMFRIEND()
	{
		if(_managerUIShop.GetBUY(_goldbuy))
		{
			_LevelDamFriend++;
			PlayerPrefs.SetInt("LEVELDAMFRIEND",_LevelDamFriend);

			LoadItemUpdate();
		}
	}
}
