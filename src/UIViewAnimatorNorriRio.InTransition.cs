public partial class UIViewAnimatorNorriRio
{
	/// <summary>
	/// In transition while any of its animations still plays.
	/// </summary>
	public override bool InTransition
	{
		get { return this.IsSomeonePlaying(); }
	}
}
