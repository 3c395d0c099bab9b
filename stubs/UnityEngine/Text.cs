// Stands in for the Unity engine's UI text: what the screen would show, printed as a line.
namespace UnityEngine.UI;

public class Text : Component
{
    string shown;

    public string text
    {
        get => shown;
        set
        {
            shown = value;
            Engine.Print($"{value}");
        }
    }
}
