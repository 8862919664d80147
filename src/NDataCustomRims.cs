/// <summary>
/// A custom rim of the customization lists. IL2CPPGenericHack names its list form so its generic
/// code is built ahead of time; no screen of this version fills one.
/// </summary>
public class NDataCustomRims : EZData.Context
{
}
