/// <summary>
/// An entry of a list whose only state is the list's selection. IL2CPPGenericHack names its list
/// form so its generic code is built ahead of time; no screen of this version fills one.
/// </summary>
public class CollectionSelectedItem : EZData.Context
{
}
