// A stand-in for Unity's UI, not Unity: labels and bars hold their values, nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public float fillAmount;
    }
}
