// Stand-in for the Unity engine, a host that is not rebuilt here: the UnityEngine.UI members that
// the game calls. Nothing is drawn; a host program reads what they hold.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
}
