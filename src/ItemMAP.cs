/*
 * One map button: it shows as unlocked once the saved LEVELMAP reaches this map's number, and
 * choosing it saves that number as SELECTMAP and loads the LOADDING scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ItemMAP : MonoBehaviour {

	public int _map;
	private int _levelMap;

	public GameObject _ON;
	public GameObject _OFF;
	// Use this for initialization
	void Start () {
		_levelMap = PlayerPrefs.GetInt ("LEVELMAP");
		LoadItemMap ();
	}
	void LoadItemMap()
	{
		if (_levelMap >= _map) {
			_ON.SetActive (true);
			_OFF.SetActive (false);
		} else {
			_OFF.SetActive (true);
			_ON.SetActive (false);
		}
	}
	public void SELECTMAP()
	{
		PlayerPrefs.SetInt("SELECTMAP",_map);
		Application.LoadLevel("LOADDING");
	}
}
