// Stand-in for Unity's UI (not Unity's code): labels, images and input fields keep what the
// scripts set, for the host to read back.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(0, 0, 0);
    }

    public class Image : Behaviour { }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
