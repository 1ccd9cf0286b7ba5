/*
 * Shows and upgrades the friend count level saved as LEVELFRIEND; each purchase that GetBUY
 * accepts adds one level, saves it and redraws the labels.
 */
using UnityEngine;
using UnityEngine.UI;
public class ItemFriendUpgrade : MonoBehaviour {

	public ManagerUISHOP _managerUIShop;
	public Text _myFriend;
	public Text _lbupgradelevel;
	public Text _lbLevel;

	private int _LevelFriend;
	public float _goldbuy;

	// Use this for initialization
	void Start () {
		LoadItemUpdate();
	}
	void LoadItemUpdate()
	{
		_LevelFriend = PlayerPrefs.GetInt("LEVELFRIEND");
		// Five friends at level 0, one more per level: level 3 shows 8.
		_myFriend.text = (_LevelFriend + 5) .ToString() + " FRIENDS";
		_lbLevel.text = (_LevelFriend + 1).ToString();
		_lbupgradelevel.text = (_LevelFriend + 2).ToString();
	}
	public void BUYUPGRADEFRIEND()
	{
		if(_managerUIShop.GetBUY(_goldbuy))
		{
			_LevelFriend++;
			PlayerPrefs.SetInt("LEVELFRIEND",_LevelFriend);

			LoadItemUpdate();
		}
	}
}
