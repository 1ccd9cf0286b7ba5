/*
 * Shows and upgrades the friends' HP level saved as LEVELHPFRIEND; each purchase that GetBUY
 * accepts adds one level, saves it and redraws the labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemHPFriend : MonoBehaviour {

	public ManagerUISHOP _managerUIShop;
	public Text _myHPFriend;
	public Text _lbupgradelevel;
	public Text _lbLevel;

	private int _LevelHPFriend;
	public float _goldbuy;

	// Use this for initialization
	void Start () {
		LoadItemUpdate();
	}
	void LoadItemUpdate()
	{
		_LevelHPFriend = PlayerPrefs.GetInt("LEVELHPFRIEND");
		// Level 0 shows 30 HP, each level adds 10: level 4 shows 70.
		_myHPFriend.text = (_LevelHPFriend * 10 + 30) .ToString() + " HP FRIENDS";
		_lbLevel.text = (_LevelHPFriend + 1).ToString();
		_lbupgradelevel.text = (_LevelHPFriend + 2).ToString();
	}
	public void BUYUPGRADEHPFRIEND()
	{
		if(_managerUIShop.GetBUY(_goldbuy))
		{
			_LevelHPFriend++;
			PlayerPrefs.SetInt("LEVELHPFRIEND",_LevelHPFriend);

			LoadItemUpdate();
		}
	}
}
