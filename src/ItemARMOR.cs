/*
 * Shows one armor entry in the shop from PlayerPrefs. Below the required level only the
 * level-required panel shows; otherwise a buy button shows while the owned flag is 0 or less, or a
 * select button once bought. Buying sets the flag only when GetBUY accepts the price.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemARMOR : MonoBehaviour {

	public int _MSArmor;
	public GameObject _btnBUY;
	public GameObject _btnSELECT;
	private int msarmor;
	public ManagerUISHOP _manager;
	public float _goldbuy;

	public GameObject _SelectUI;

	private int _Level;
	public int _LevelItemRequired;
	public GameObject _LevelItemRequiredO;
	public Text _lbLevelItemRequired;

	// Use this for initialization
	void Start () {
		msarmor = PlayerPrefs.GetInt("MSARMOR"+_MSArmor);
		_Level = PlayerPrefs.GetInt("LEVEL");
		_lbLevelItemRequired.text = _LevelItemRequired.ToString();
		_btnBUY.transform.GetChild(0).GetComponent<Text>().text ="BUY "+ _goldbuy.ToString()+"$";
		LoadMSArmor();
	}
	void LoadMSArmor()
	{
		if (_Level >= _LevelItemRequired) {
			_LevelItemRequiredO.SetActive (false);
			// A missing key reads as 0, so armor never bought shows BUY.
			if (msarmor <= 0) {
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
	public void BUYARMOR()
	{
		if(_manager.GetBUY(_goldbuy))
		{
			PlayerPrefs.SetInt("MSARMOR"+_MSArmor,1);
			msarmor = 1;
			LoadMSArmor();
		}
	}
	public void SELECTARMOR()
	{
		PlayerPrefs.SetInt("SELECTMSARMOR",_MSArmor);
		// Moves the shared marker onto this item at its second child's position, so the item needs
		// at least two children.
		_SelectUI.transform.parent = transform;
		_SelectUI.transform.localPosition = transform.GetChild(1).transform.localPosition;
	}
}
