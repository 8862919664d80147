/// <summary>
/// The team creation page. IL2CPPGenericHack names its variable form so its generic code is built
/// ahead of time; no screen of this version fills one.
/// </summary>
public class NDataTeamsCreate : EZData.Context
{
}
