// Stand-in for the Unity engine's UI (UnityEngine.UI), with only the members that the game's
// scripts call. Own code, written from those callers.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }
}
