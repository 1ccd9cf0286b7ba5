/*
 * Sets the player's HP in Awake from the saved LEVELHP upgrade: 100 plus 50 per level, so level 3
 * gives 250. UpdateHPPlayer shows "hp/max" and a fill bar and leaves both unchanged for negative
 * hp.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// CLASS HPPLAYER
/// </summary>
public class SetHPPlayer : MonoBehaviour
{
    public Text _lbnumHP;
    public Image _imageHP;
    private float _phantram;
    private DamageManager _HPPlayerClass;
    void Awake()
    {
        _HPPlayerClass = GetComponent<DamageManager>();
        int _leveluphp = PlayerPrefs.GetInt("LEVELHP");
        int _hpplayercurent = (_leveluphp * 50) + 100;
        _HPPlayerClass.HP = _hpplayercurent;
        UpdateHPPlayer(_hpplayercurent, _hpplayercurent);
    }

    public void UpdateHPPlayer(int _hp,int _maxhp)
    {
        if(_hp >= 0)
        {
            _lbnumHP.text = _hp.ToString()+"/"+_maxhp.ToString();
            _phantram = _hp * 1.0f / _maxhp;
            _imageHP.fillAmount = _phantram;
        }
    }
}
