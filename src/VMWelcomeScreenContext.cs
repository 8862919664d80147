/*
 * Adds PlayerName and PlayersOnline strings to the inherited GPGS flags. PlayersOnline is text, so
 * callers format the value before assigning it, and a bound view shows it exactly as given.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMWelcomeScreenContext : VMSocialScreenContext
{
	private readonly Property<string> privatePlayerNameProperty = new Property<string>();
	private readonly Property<string> privatePlayersOnlineProperty = new Property<string>();

	public Property<string> PlayerNameProperty
	{
		get { return privatePlayerNameProperty; }
	}

	public string PlayerName
	{
		get { return PlayerNameProperty.GetValue(); }
		set { PlayerNameProperty.SetValue(value, true); }
	}
	
	public Property<string> PlayersOnlineProperty
	{
		get { return privatePlayersOnlineProperty; }
	}

	public string PlayersOnline
	{
		get { return PlayersOnlineProperty.GetValue(); }
		set { PlayersOnlineProperty.SetValue(value, true); }
	}
}
