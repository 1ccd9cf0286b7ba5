/*
 * Positions the map-select strip from the saved LEVELMAP. Awake runs before Start, so a value of 0
 * or less, as on a first run, is raised to 1 before Start reads it.
 */
using UnityEngine;

public class LoaddingUISELECTMAP : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		int _levelMap = PlayerPrefs.GetInt ("LEVELMAP");
		if (_levelMap <= 0) {
			PlayerPrefs.SetInt ("LEVELMAP", 1);
		}
	}
	void Start () {
		int _levelMap = PlayerPrefs.GetInt ("LEVELMAP");
			// Each band of four maps has its own x offset with a fixed y: LEVELMAP 6 falls in the
			// 5 to 8 band and takes x 3376.7.
			if (_levelMap <= 4) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (4136.9f,-229.8f);
			} else if (_levelMap <= 8) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (3376.7f,-229.8f);
			} else if (_levelMap <= 12) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (2577.7f,-229.8f);
			} else if (_levelMap <= 16) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (1758.7f,-229.8f);
			} else if (_levelMap <= 20) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (953.7f,-229.8f);
			} else if (_levelMap <= 24) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (132.3f,-229.8f);
			} else if (_levelMap <= 28) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (-675.5f,-229.8f);
			} else if (_levelMap <= 32) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (-1486.4f,-229.8f);
			} else if (_levelMap <= 36) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (-2340.4f,-229.8f);
			} else if (_levelMap <= 40) {
				GetComponent<RectTransform> ().localPosition = new Vector2 (-3202.4f,-229.8f);
			} 
	}

}
