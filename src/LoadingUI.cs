using UnityEngine;

/// <summary>
/// Script of the "Loading" scene: goes on to the track chosen in the menu.
/// </summary>
public class LoadingUI : MonoBehaviour
{
	void Start()
	{
		Application.LoadLevel(Config.sceneName);
	}
}
