/// <summary>
/// What the bike hit; decides the durability lost.
/// </summary>
public enum CollisonType {
	Car,
	Confine,
	Gun
}
