// Stand-in for Unity's UI text (UnityEngine.UI.Text), written for this project: it only holds the
// text that the scripts write and read.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
