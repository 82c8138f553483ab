/// <summary>
/// The six achievements; the names are the element names in the achievement data.
/// </summary>
public enum AchievementType {
	AchievementMile,
	AchievementTotalReward,
	AchievementDestoryCar,
	AchievementSaveMe,
	AchievementBlackListTopOne,
	AchievementAllMoto
}
