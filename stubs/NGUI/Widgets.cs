// Stand-in for the NGUI library (not this project's code): the widgets the menus fill. They hold
// their state; nothing is drawn.
using UnityEngine;

[EngineComponent]
public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100, height = 100;
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 20;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

[EngineComponent]
public class UIInput : MonoBehaviour
{
	public string value = "";
	public bool isSelected;
}

[EngineComponent]
public class UIProgressBar : MonoBehaviour
{
	public float value;
}

public class UIScrollBar : UIProgressBar { }

public static class RealTime
{
	public static float time { get { return Time.time; } }
}
