/// <summary>
/// The team search page. IL2CPPGenericHack names its variable form so its generic code is built
/// ahead of time; no screen of this version fills one.
/// </summary>
public class NDataTeamsSearch : EZData.Context
{
}
