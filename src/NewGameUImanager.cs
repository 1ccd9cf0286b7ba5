/*
 * Handles a choice among three options at new-game time: each button hides its icon and stores 1,
 * 2 or 3 under SELECTMB. LoadSelectScene then sets NEWGAME to 1, which StartUImanager reads to
 * show the continue screen, and loads SELECT.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewGameUImanager : MonoBehaviour
{
        public GameObject _iconMB01;
        public GameObject _iconMB02;
        public GameObject _iconMB03;

        void Start()
        {

        }

        public void SELECTMB01()
        {
            _iconMB01.SetActive(false);
            PlayerPrefs.SetInt("SELECTMB", 1);
            LoadSelectScene();
        }
        public void SELECTMB02()
        {
            _iconMB02.SetActive(false);
            PlayerPrefs.SetInt("SELECTMB", 2);
            LoadSelectScene();
        }
        public void SELECTMB03()
        {
            _iconMB03.SetActive(false);
            PlayerPrefs.SetInt("SELECTMB", 3);
            LoadSelectScene();
        }
        void LoadSelectScene()
        {
            PlayerPrefs.SetInt("NEWGAME", 1);
            Application.LoadLevel("SELECT");
        }
}
