// Stand-in for the Unity engine (not Unity itself): the UI text that the scripts fill in.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }
}
