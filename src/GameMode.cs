/// <summary>
/// Race kind; stored in Config.gameMode by name.
/// </summary>
public enum GameMode {
	NormalMode,
	ChallengeMode
}
