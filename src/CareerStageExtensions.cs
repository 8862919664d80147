public static class CareerStageExtensions
{
	/// <summary>
	/// The stage's value as Profile.UserCareerStage holds it.
	/// </summary>
	public static int getValue(this CareerStage stage)
	{
		return (int)stage;
	}
}
