/*
 * Shows and upgrades the player's HP level saved as LEVELHP; each purchase that GetBUY accepts
 * adds one level, saves it and redraws.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemHPUpgrade : MonoBehaviour {

	public ManagerUISHOP _managerUIShop;
	public Text _myHP;
	public Text _lbupgradelevel;
	public Text _lbLevel;

	private int _LevelHP;
	public float _goldbuy;

	// Use this for initialization
	void Start () {
		LoadItemUpdate();
	}
	void LoadItemUpdate()
	{
		_LevelHP = PlayerPrefs.GetInt("LEVELHP");
		// Level 0 gives 100 HP, 50 more per level: level 2 shows 200.
		_myHP.text = (_LevelHP * 50 + 100) .ToString() + " YOUR HP";
		_lbLevel.text = (_LevelHP + 1).ToString();
		_lbupgradelevel.text = (_LevelHP + 2).ToString();
	}
	public void BUYUPGRADEHP()
	{
		if(_managerUIShop.GetBUY(_goldbuy))
		{
			_LevelHP++;
			PlayerPrefs.SetInt("LEVELHP",_LevelHP);

			LoadItemUpdate();
		}
	}
}
