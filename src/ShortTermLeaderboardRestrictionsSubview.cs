using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The short-term leaderboard's briefing when the current car may not race it: one row for each
/// thing the leaderboard asks of the car (class, model, brand, rank, power), each marked failed
/// where the car falls short.
/// </summary>
public class ShortTermLeaderboardRestrictionsSubview : MonoBehaviour
{
	[SerializeField]
	private GameObject classRowGO;
	[SerializeField]
	private UISprite[] classSprites;
	[SerializeField]
	private GameObject classFailedGO;

	[SerializeField]
	private GameObject modelRowGO;
	[SerializeField]
	private UILabel modelLabel;
	[SerializeField]
	private GameObject modelFailedGO;

	[SerializeField]
	private GameObject brandRowGO;
	[SerializeField]
	private UILabel brandLabel;
	[SerializeField]
	private GameObject brandFailedGO;

	[SerializeField]
	private GameObject cprRowGO;
	[SerializeField]
	private UILabel cprLabel;
	[SerializeField]
	private GameObject cprFailedGO;

	[SerializeField]
	private GameObject powerRowGO;
	[SerializeField]
	private UILabel powerLabel;
	[SerializeField]
	private GameObject powerFailedGO;

	/// <summary>
	/// A row shows only for what the leaderboard restricts; the class badges show as many of the
	/// admitted classes as there are sprites.
	/// </summary>
	public void Init(GameShortTermEventModel gameEvent)
	{
		ShortTermLeaderboardInfoModel info = gameEvent.ShortTermLeaderboardEvent;

		CarClassTier[] classes = info.CarClassesRequired;
		classRowGO.SetActive(classes.Length > 0);
		classFailedGO.SetActive(!info.CarClassPassed);
		for (int i = 0; i < classSprites.Length; i++)
		{
			classSprites[i].gameObject.SetActive(i < classes.Length);
			if (i < classes.Length)
			{
				classSprites[i].spriteName = classes[i].GetIconName();
			}
		}

		modelRowGO.SetActive(info.CarModelsRequired.Length > 0);
		modelLabel.text = info.CarModelRestriction;
		modelFailedGO.SetActive(!info.CarModelPassed);

		brandRowGO.SetActive(info.CarBrandsRequired.Length > 0);
		brandLabel.text = info.CarBrandRestriction;
		brandFailedGO.SetActive(!info.CarBrandPassed);

		cprRowGO.SetActive(info.CarCPRRestricted);
		cprLabel.text = info.CarCPRMin + "-" + info.CarCPRMax;
		cprFailedGO.SetActive(!info.CarCPRPassed);

		powerRowGO.SetActive(info.CarPowerRestricted);
		powerLabel.text = info.CarPowerRestriction;
		powerFailedGO.SetActive(!info.CarPowerPassed);
	}
}
