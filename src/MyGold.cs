using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text label for the gold balance, attached to the same object as the Text.
/// </summary>
public class MyGold : MonoBehaviour
{
    private float _mygold;
    private Text _uiView;
    // Awake, not Start: every Awake in a scene runs before any Start, so the label is ready when
    // another script's Start calls UpdateGold.
    void Awake()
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
