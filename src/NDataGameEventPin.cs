/*
 * Holds the bindable data for one event pin on the map: its event type, name, lock and selection
 * flags, icon name and icon colour. Each value lives in a readonly EZData Property created with a
 * default (TRAINING, empty strings, false and 0). The value is exposed both as that Property, for
 * binding, and as a plain get/set wrapper that reads or writes it. NDataMapPins.SetSelected writes
 * Selected by comparing EventType.
 */
using EZData;

using EVTELIX.Network.Thrift.Model;

public class NDataGameEventPin : Context
{
	/// <summary>
	/// Defaults to TRAINING until assigned. Because NDataMapPins.SetSelected compares this value,
	/// pins left at the default become selected when TRAINING is chosen.
	/// </summary>
	private readonly Property<EventType> privateEventTypeProperty = new Property<EventType>(EventType.TRAINING);

	private readonly Property<string> privateEventNameProperty = new Property<string>(string.Empty);

	private readonly Property<bool> privateLockedProperty = new Property<bool>(false);

	private readonly Property<bool> privateSelectedProperty = new Property<bool>(false);

	private readonly Property<string> privateEventIconProperty = new Property<string>(string.Empty);

	private readonly Property<int> privateEventIconColorProperty = new Property<int>(0);

	public Property<EventType> EventTypeProperty
	{
		get { return this.privateEventTypeProperty; }
	}

	public EventType EventType
	{
		get
		{ return this.EventTypeProperty.GetValue(); }
		set
		{ this.EventTypeProperty.SetValue(value); }
	}

	public Property<string> EventNameProperty
	{
		get { return this.privateEventNameProperty; }
	}

	public string EventName
	{
		get
		{ return this.EventNameProperty.GetValue(); }
		set
		{ this.EventNameProperty.SetValue(value); }
	}

	public Property<bool> LockedProperty
	{
		get { return this.privateLockedProperty; }
	}

	/// <summary>
	/// Only stored here. Nothing in this class reads the flag to block selection.
	/// </summary>
	public bool Locked
	{
		get
		{ return this.LockedProperty.GetValue(); }
		set
		{ this.LockedProperty.SetValue(value); }
	}

	public Property<bool> SelectedProperty
	{
		get { return this.privateSelectedProperty; }
	}

	public bool Selected
	{
		get
		{ return this.SelectedProperty.GetValue(); }
		set
		{ this.SelectedProperty.SetValue(value); }
	}

	public Property<string> EventIconProperty
	{
		get { return this.privateEventIconProperty; }
	}

	public string EventIcon
	{
		get
		{ return this.EventIconProperty.GetValue(); }
		set
		{ this.EventIconProperty.SetValue(value); }
	}

	public Property<int> EventIconColorProperty
	{
		get { return this.privateEventIconColorProperty; }
	}

	/// <summary>
	/// Writes go through SetValue on the same Property object that views bind to via
	/// EventIconColorProperty.
	/// </summary>
	public int EventIconColor
	{
		get
		{ return this.EventIconColorProperty.GetValue(); }
		set
		{ this.EventIconColorProperty.SetValue(value); }
	}
}
