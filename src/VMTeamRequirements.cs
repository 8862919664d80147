/// <summary>
/// View Model for editing the team's entry requirements (type, style, minimum class, rank and car
/// points) in the member team's restrictions; the settings screen sends them when it applies.
/// </summary>
public class VMTeamRequirements : DeprecatedViewModelAbstract
{
	/// <summary>
	/// The restrictions being edited.
	/// </summary>
	private NDataTeamFullRestrictions restrictions;

	/// <summary>
	/// Called on awake: the values before editing are kept, so that going back discards the
	/// changes.
	/// </summary>
	protected override void OnAwake()
	{
		restrictions = N2ORootContext.GetContext<NDataTeams>().MemberTeam.Restrictions;
		restrictions.StoreState();
	}

	/// <summary>
	/// Raised when back pressed: the changes are discarded.
	/// </summary>
	public override void OnBackPressed()
	{
		restrictions.RestoreState();
		CloseScreen();
	}

	/// <summary>
	/// Keeps the changes for the settings screen.
	/// </summary>
	public void Apply()
	{
		CloseScreen();
	}

	/// <summary>
	/// Clears every requirement.
	/// </summary>
	public void ResetRequirements()
	{
		restrictions.Reset();
	}
}
