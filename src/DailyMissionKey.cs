/// <summary>
/// Daily mission counters; each name is also its saved key.
/// </summary>
public enum DailyMissionKey {
	DailyMissionCoins,
	DailyMissionDestroy,
	DailyMissionAim,
	DailyMissionMagneti,
	DailyMissionPhantom,
	DailyMissionN2o,
	DailyMissionSaveMe,
	DailyMissionMile
}
