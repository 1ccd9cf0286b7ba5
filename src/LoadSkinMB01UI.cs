using UnityEngine;

// Không xóa bỏ script này
public class LoadSkinMB01UI : MonoBehaviour
{
    GameObject[] _Skins;
    int _selectSkinMB;// tùy chỉnh skins máy bay
    int _selectMB;// tùy chỉnh mẫu máy bay
    public GameObject _prefabMB01; // tùy chỉnh prefab máy bay
    public GameObject _prefabMB02; // tùy chỉnh prefab máy bay
    public GameObject _prefabMB03; // tùy chỉnh prefab máy bay
    public GameObject _prefabEffectMB01; // tùy chỉnh hiệu ứng điện máy bay
    public GameObject _prefabEffectMB02;// tùy chỉnh hiệu ứng điện máy bay
    public GameObject _prefabEffectMB03;// tùy chỉnh hiệu ứng điện máy bay

    // Use this for initialization
    void Start()
    {
        // An unset key reads as 0 and builds model 1, matching the selection screen.
        _selectMB = PlayerPrefs.GetInt("SELECTMB");
        if (_selectMB == 2)
        {
            CreateSkin2();
        }
        else if (_selectMB == 3)
        {
            CreateSkin3();
        }
        else
        {
            CreateSkin1();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
    void LoadSkinMB()
    {
        for (int i = 0; i <= _selectSkinMB; i++)
        {
            _Skins[i].SetActive(true);
        }
    }
    void CreateSkin1()
    {
        // The model is spawned as a child of this object, so it follows this transform.
        GameObject player = Instantiate(_prefabMB01, transform);

        int _childrenPlayer = player.transform.childCount;
        _Skins = new GameObject[_childrenPlayer];
        for (int i = 0; i < _childrenPlayer; i++)
        {
            _Skins[i] = player.transform.GetChild(i).gameObject;
        }
        _selectSkinMB = PlayerPrefs.GetInt("SELECTSKIN");
        // Children after the saved skin index are destroyed and indices 0 through SELECTSKIN stay,
        // so SELECTSKIN 1 keeps children 0 and 1.
        for (int i = 0; i < _childrenPlayer; i++)
        {
            if (i > _selectSkinMB)
            {
                Destroy(_Skins[i].gameObject);
            }
        }
        // Model 1 gets its glow effect only from skin 1 on, while models 2 and 3 always spawn
        // theirs.
        if (_selectSkinMB > 0)
        {
            Instantiate(_prefabEffectMB01, transform);
        }
    }
    void CreateSkin2()
    {
        GameObject player = Instantiate(_prefabMB02, transform);

        int _childrenPlayer = player.transform.childCount;
        _Skins = new GameObject[_childrenPlayer];
        for (int i = 0; i < _childrenPlayer; i++)
        {
            _Skins[i] = player.transform.GetChild(i).gameObject;
        }
        _selectSkinMB = PlayerPrefs.GetInt("SELECTSKIN");
        // Same trimming as model 1. A saved index past the last child keeps every child.
        for (int i = 0; i < _childrenPlayer; i++)
        {
            if (i > _selectSkinMB)
            {
                Destroy(_Skins[i].gameObject);
            }
        }
        Instantiate(_prefabEffectMB02, transform);
    }
    void CreateSkin3()
    {
        GameObject player = Instantiate(_prefabMB03, transform);

        int _childrenPlayer = player.transform.childCount;
        _Skins = new GameObject[_childrenPlayer];
        for (int i = 0; i < _childrenPlayer; i++)
        {
            _Skins[i] = player.transform.GetChild(i).gameObject;
        }
        _selectSkinMB = PlayerPrefs.GetInt("SELECTSKIN");
        for (int i = 0; i < _childrenPlayer; i++)
        {
            if (i > _selectSkinMB)
            {
                Destroy(_Skins[i].gameObject);
            }
        }
        Instantiate(_prefabEffectMB03, transform);
    }
}
