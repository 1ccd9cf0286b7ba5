using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text label for the gold balance, attached to the same object as the Text.
/// </summary>
public class MyGold : MonoBehaviour
{
    private float _mygold;
    private Text _uiView;
    void Start()
    {
        _mygold = PlayerPrefs.GetFloat("MYGOLD");
        _uiView = GetComponent<Text>();
        UpdateGold();
    }


    public void UpdateGold()
    {
        // Re-reads the stored value because other scripts change MYGOLD directly.
        _mygold = PlayerPrefs.GetFloat("MYGOLD");
        _uiView.text = _mygold.ToString();
    }
}
