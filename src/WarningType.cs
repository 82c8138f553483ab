/// <summary>
/// In-race warnings (types 0, 1, 2); the names are the element names in the warning data.
/// </summary>
public enum WarningType {
	FuelLow,
	DurableLow,
	BossNear
}
