/// <summary>
/// After each physics step, a set CheatWin that arrives before all cars finish ends the race,
/// finishing the player at time 1 if true and 100 if false.
/// </summary>
public abstract class SingleCarRace : DragRace
{
	protected override void PostPhysicsUpdate()
	{
		base.PostPhysicsUpdate();
		CheckCheats();
	}

	protected void CheckCheats()
	{
		if (Env.PlayerController.CheatWin.HasValue && !FinishChecker.AllCarsFinished())
		{
			ReportFinish(Env.PlayerCar, Env.PlayerController.CheatWin.Value ? 1 : 100);
			FinishChecker.SetEndRace(_end: true);
		}
	}
}
