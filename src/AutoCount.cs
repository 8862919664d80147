using System;
using UnityEngine;

/// <summary>
/// Counts the bet amount on its object's RealtimeBetLabel up (or down) from one value to another
/// over AnimTime, in the given currency.
/// </summary>
[RequireComponent(typeof(RealtimeBetLabel))]
public class AutoCount : AutoAnimation
{
	[NonSerialized]
	private RealtimeBetLabel label;

	private int from;
	private int to;
	private CurrencyType currency;

	private RealtimeBetLabel Label
	{
		get { return label != null ? label : (label = GetComponent<RealtimeBetLabel>()); }
	}

	public void Init(int from, int to, CurrencyType currency)
	{
		this.from = from;
		this.to = to;
		this.currency = currency;
	}

	public void Play()
	{
		Begin(0f, null);
	}

	protected override void Apply(float progress)
	{
		int value = Mathf.RoundToInt(Mathf.Lerp(from, to, progress));
		if (currency == CurrencyType.GOLD)
		{
			Label.SetGold(value);
		}
		else
		{
			Label.SetCash(value);
		}
	}
}
