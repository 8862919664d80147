using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// One rival slot of the underground ready room: the rival's name, car picture, brand, class and
/// tier, the car's points and the boosters it races with.
/// </summary>
public class NDataUndergroundOpponent : EZData.Context
{
	/// <summary>
	/// Every plain accessor here is write-only, so values are read back only through the Property
	/// objects.
	/// </summary>
	private readonly EZData.Property<string> privatePlayerNameProperty = new EZData.Property<string>(string.Empty);
	private readonly EZData.Property<Texture2D> privateCarImageProperty = new EZData.Property<Texture2D>();
	private readonly EZData.Property<Texture2D> privateCarBrandImageProperty = new EZData.Property<Texture2D>();
	/// <summary>
	/// CarClassIcon holds a CarClassTier value, not a texture, unlike the two images above.
	/// </summary>
	private readonly EZData.Property<CarClassTier> privateCarClassIconProperty = new EZData.Property<CarClassTier>();
	/// <summary>
	/// Starts at 0 until points are set.
	/// </summary>
	private readonly EZData.Property<int> privateCarPointsProperty = new EZData.Property<int>(0);
	/// <summary>
	/// Created without an initial value. The setter hands the sequence straight to SetValue.
	/// </summary>
	private readonly EZData.Property<IEnumerable<CarBooster>> privateBoostersActivityProperty = new EZData.Property<IEnumerable<CarBooster>>();

	public EZData.Property<string> PlayerNameProperty
	{
		get { return privatePlayerNameProperty; }
	}

	public string PlayerName
	{
		set { PlayerNameProperty.SetValue(value); }
	}

	public EZData.Property<Texture2D> CarImageProperty
	{
		get { return privateCarImageProperty; }
	}

	public Texture2D CarImage
	{
		set { CarImageProperty.SetValue(value); }
	}

	public EZData.Property<Texture2D> CarBrandImageProperty
	{
		get { return privateCarBrandImageProperty; }
	}

	public Texture2D CarBrandImage
	{
		set { CarBrandImageProperty.SetValue(value); }
	}

	public EZData.Property<CarClassTier> CarClassIconProperty
	{
		get { return privateCarClassIconProperty; }
	}

	public CarClassTier CarClassIcon
	{
		set { CarClassIconProperty.SetValue(value); }
	}

	public EZData.Property<int> CarPointsProperty
	{
		get { return privateCarPointsProperty; }
	}

	public int CarPoints
	{
		set { CarPointsProperty.SetValue(value); }
	}

	public EZData.Property<IEnumerable<CarBooster>> BoostersActivityProperty
	{
		get { return privateBoostersActivityProperty; }
	}

	public IEnumerable<CarBooster> BoostersActivity
	{
		set { BoostersActivityProperty.SetValue(value); }
	}
}
