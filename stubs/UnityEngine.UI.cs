// Stand-in for Unity's UI package (UnityEngine.UI): the components and members the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Component { public string text; public int fontSize; }
    public class Image : Component { public Sprite sprite; public Color color = new Color { r = 1, g = 1, b = 1, a = 1 }; }
    public class Button : Component { public bool interactable = true; }
    public class Toggle : Component { public bool isOn = true; }
}
