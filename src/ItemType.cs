/// <summary>
/// Race items; the names are the element names in the item data.
/// </summary>
public enum ItemType {
	Aim,
	Magnetic,
	Phantom,
	N2o,
	Gift
}
