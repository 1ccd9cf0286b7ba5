/*
 * Shows one weapon entry in the shop from PlayerPrefs. Below the required level only the
 * level-required panel shows; otherwise a buy button shows while the owned flag is 0 or less, or a
 * select button once bought. Buying sets the flag only when GetBUY accepts the price.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemWEAPONS : MonoBehaviour {

	public int _MSSung;
	public GameObject _btnBUY;
	public GameObject _btnSELECT;
	private int mssung;
	public float _goldbuy;
	public ManagerUISHOP _manager;

	public GameObject _SelectUI;

	private int _Level;
	public int _LevelItemRequired;
	public GameObject _LevelItemRequiredO;
	public Text _lbLevelItemRequired;

	public int _SkinNum;
	// Use this for initialization
	void Start () {
		mssung = PlayerPrefs.GetInt("MSSUNG"+_MSSung);
		_Level = PlayerPrefs.GetInt("LEVEL");
		_lbLevelItemRequired.text = _LevelItemRequired.ToString();
		_btnBUY.transform.GetChild(0).GetComponent<Text>().text ="BUY "+ _goldbuy.ToString()+"$";
		LoadMSSung();
	}
	
	void LoadMSSung()
	{
		if (_Level >= _LevelItemRequired) {
			_LevelItemRequiredO.SetActive (false);
			// A missing key reads as 0, so a weapon never bought shows BUY.
			if (mssung <= 0) {
				_btnBUY.SetActive (true);
				_btnSELECT.SetActive (false);
			} else {
				_btnBUY.SetActive (false);
				_btnSELECT.SetActive (true);
			}
		} else {
			_btnSELECT.SetActive (false);
			_btnBUY.SetActive (false);
			_LevelItemRequiredO.SetActive(true);
		}
	}
	public void BUYSUNG()
	{
		if(_manager.GetBUY(_goldbuy))
		{
			PlayerPrefs.SetInt("MSSUNG"+_MSSung,1);
			mssung = 1;
			LoadMSSung();
		}
	}
	public void SELECTSUNG()
	{
		PlayerPrefs.SetInt("SELECTMSWEAPON",_MSSung);
		// Moves the shared marker onto this item at its second child's position, so the item needs
		// at least two children.
		_SelectUI.transform.parent = transform;
		_SelectUI.transform.localPosition = transform.GetChild(1).transform.localPosition;
		// The item's skin number is saved together with the weapon choice.
		PlayerPrefs.SetInt("SELECTSKIN",_SkinNum);
	}
}
