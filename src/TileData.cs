/*
 * Holds a tile's list index, completion flag and prize, plus event restrictions filled from an
 * optional network restrictions model.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

public class TileData : InjectReceiver
{
	[Inject]
	protected EVTELIX.Settings Settings;

	protected int listIndex;

	protected bool isCompleted;

	private Prize award;

	public EventRestrictions EventRestrictions { get; protected set; }

	public int ListIndex
	{
		get
		{
			return listIndex;
		}
	}

	public bool IsCompleted
	{
		get
		{
			return isCompleted;
		}
		set
		{
			isCompleted = value;
		}
	}

	public Prize Award
	{
		get
		{
			return award;
		}
	}

	public TileData(int idx, Prize prize = null, EVTELIX.Network.Thrift.Model.EventRestrictions restrictions = null)
	{
		EventRestrictions = new EventRestrictions();
		// Without restrictions the tile keeps an empty EventRestrictions, never null.
		if (restrictions != null)
		{
			// The error code list is created here and not stored, so any errors it collects are
			// dropped.
			EventRestrictions.FillRestrictions(new List<RestrictionErrorCode>(0), restrictions, Settings, false);
		}
		listIndex = idx;
		award = prize;
	}
}
