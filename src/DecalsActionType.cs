/// <summary>
/// What a decal action does to a side's layers: Add and Edit carry the new layer, Delete the old one.
/// </summary>
public enum DecalsActionType
{
	Add,
	Edit,
	Delete
}
