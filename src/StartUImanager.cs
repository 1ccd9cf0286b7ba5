/*
 * Chooses the start screen: when the saved NEWGAME flag is 1 the continue UI shows; any other
 * value, including an unset key, shows the new-game UI.
 */
using UnityEngine;

public class StartUImanager : MonoBehaviour
{
    public GameObject _UICONTINUE;
    public GameObject _UINEW;
    private int _newGame;

    void Start()
    {
        _newGame = PlayerPrefs.GetInt("NEWGAME");
        if (_newGame == 1)
        {
            ContinueUI();
        }
        else { NewGameUI(); }
    }

    void NewGameUI()
    {
        _UINEW.SetActive(true);
        _UICONTINUE.SetActive(false);
    }
    void ContinueUI()
    {
        _UINEW.SetActive(false);
        _UICONTINUE.SetActive(true);
    }
}
