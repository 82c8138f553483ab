/// <summary>
/// The menu screen (or the race) that is active.
/// </summary>
public enum SceneMode {
	HomePageMode,
	ConfigureMode,
	ChooseCarMode,
	GamePlayMode
}
