/// <summary>
/// Install fits (or recolours) the underglow; Delete takes it off and costs nothing.
/// </summary>
public enum UnderglowActionType
{
	Install,
	Delete
}
