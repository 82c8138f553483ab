/// <summary>
/// Object tags compared by name.
/// </summary>
public enum ElementTag {
	MotorControl,
	BossAI,
	Car
}
