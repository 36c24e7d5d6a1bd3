// Stand-in for Unity's UI (UnityEngine.UI): the widgets that the game's scripts hold.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour { }
}
