// Stand-in for the NGUI library (not this project's code): tweens move a value from where it is
// to the target over the duration, frame by frame.
using UnityEngine;

[EngineComponent]
public abstract class UITweener : MonoBehaviour
{
	public float duration;
	float startTime;

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = null;
		foreach (var c in go.GetComponents()) if (c is T) tween = (T)c;
		if (tween == null) tween = go.AddComponent<T>();
		// In NGUI a zero duration applies the target at once inside Begin; in this stub it applies
		// only at the next Update.
		tween.duration = duration;
		tween.startTime = Time.time;
		tween.enabled = true;
		tween.Capture();
		return tween;
	}

	protected abstract void Capture();
	protected abstract void Sample(float factor);

	void Update()
	{
		// The value moves linearly and plays once; unlike NGUI, no animation curve, delay or loop
		// style is applied.
		float factor = duration <= 0 ? 1 : Mathf.Clamp01((Time.time - startTime) / duration);
		Sample(factor);
		if (factor >= 1) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) { var t = Begin<TweenPosition>(go, duration); t.to = pos; return t; }
	protected override void Capture() { from = transform.localPosition; }
	protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}

public class TweenRotation : UITweener
{
	public Quaternion from, to;
	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot) { var t = Begin<TweenRotation>(go, duration); t.to = rot; return t; }
	protected override void Capture() { from = transform.localRotation; }
	protected override void Sample(float f) { transform.localRotation = Quaternion.Slerp(from, to, f); }
}

public class TweenScale : UITweener
{
	public Vector3 from, to;
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) { var t = Begin<TweenScale>(go, duration); t.to = scale; return t; }
	protected override void Capture() { from = transform.localScale; }
	protected override void Sample(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
}

public class TweenColor : UITweener
{
	public Color from, to;
	public static TweenColor Begin(GameObject go, float duration, Color color) { var t = Begin<TweenColor>(go, duration); t.to = color; return t; }
	protected override void Capture() { from = GetComponent<UIWidget>().color; }
	protected override void Sample(float f) { GetComponent<UIWidget>().color = Color.Lerp(from, to, f); }
}

public class TweenAlpha : UITweener
{
	public float from, to;
	public static TweenAlpha Begin(GameObject go, float duration, float alpha) { var t = Begin<TweenAlpha>(go, duration); t.to = alpha; return t; }
	protected override void Capture() { from = GetComponent<UIWidget>().color.a; }
	protected override void Sample(float f) { var w = GetComponent<UIWidget>(); w.color = new Color(w.color.r, w.color.g, w.color.b, Mathf.Lerp(from, to, f)); }
}

public class TweenWidth : UITweener
{
	public int from, to;
	public static TweenWidth Begin(UIWidget widget, float duration, int width) { var t = Begin<TweenWidth>(widget.gameObject, duration); t.to = width; return t; }
	protected override void Capture() { from = GetComponent<UIWidget>().width; }
	protected override void Sample(float f) { GetComponent<UIWidget>().width = (int)Mathf.Lerp(from, to, f); }
}
