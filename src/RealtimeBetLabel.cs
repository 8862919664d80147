using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An amount of a realtime bet shown with the icon of its currency: cash or gold.
/// </summary>
public class RealtimeBetLabel : MonoBehaviour
{
	[SerializeField]
	private Text amount;

	[SerializeField]
	private GameObject cashIcon;

	[SerializeField]
	private GameObject goldIcon;

	public void SetCash(int cash)
	{
		Show(cash, gold: false);
	}

	public void SetGold(int gold)
	{
		Show(gold, gold: true);
	}

	/// <summary>A bet is in gold when it holds any gold, else in cash.</summary>
	public void ParseBet(RealtimeBet bet)
	{
		if (bet.Gold > 0)
			SetGold(bet.Gold);
		else
			SetCash(bet.Cash);
	}

	private void Show(int value, bool gold)
	{
		amount.text = value.ToString("0");
		cashIcon.SetActive(!gold);
		goldIcon.SetActive(gold);
	}
}
