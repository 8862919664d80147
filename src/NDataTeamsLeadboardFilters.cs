using EZData;

/// <summary>
/// The filters of the team leaderboards, kept once in the root context so that every board shows
/// the same selection.
/// </summary>
public class NDataTeamsLeadboardFilters : Context
{
}
