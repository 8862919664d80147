using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// What an upgrade costs, under the upgrades list: the cash and the gold, each shown only when the
/// price asks for it, in the warning colour while the player has too little.
/// </summary>
public class ResourcesForUpgrade : MonoBehaviour
{
	[Inject]
	private Settings settings;

	[SerializeField] private UILabel cashLabel;
	[SerializeField] private UILabel premiumLabel;
	[SerializeField] private Color enoughColor = Color.white;
	[SerializeField] private Color notEnoughColor = Color.red;

	private void Awake()
	{
		DependencyInjector.Inject(this);
	}

	public void UpdateRequired(Price price)
	{
		EVTELIX.Profile profile = settings.Profile;
		Show(cashLabel, price != null ? price.Amount : 0, profile.Funds);
		Show(premiumLabel, price != null ? price.PremiumAmount : 0, profile.PremiumFunds);
	}

	private void Show(UILabel label, int required, int owned)
	{
		label.gameObject.SetActive(required > 0);
		label.text = required.ToString();
		label.color = required > owned ? notEnoughColor : enoughColor;
	}
}
