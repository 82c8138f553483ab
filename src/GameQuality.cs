/// <summary>
/// Graphics quality; the value is the QualitySettings level.
/// </summary>
public enum GameQuality {
	Low,
	Middle,
	High
}
