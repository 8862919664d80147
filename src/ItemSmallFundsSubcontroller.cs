using UnityEngine;

/// <summary>
/// A small card of funds won: the amount.
/// </summary>
public class ItemSmallFundsSubcontroller : AbstractItemSubcontroller
{
	[SerializeField] private UILabel amountLabel;

	public void Init(int funds)
	{
		amountLabel.text = funds.ToString("#,0", Options.GameNumberFormatInfo);
	}
}
