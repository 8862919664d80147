/*
 * Holds sign-in form state for binding: PlayerName and Password strings, plus four flags,
 * IsFBEnabled, IsGooglePlayEnabled, IsTwitterEnabled and IsDebugBuild. Each flag is constructed
 * with false, and each setter writes through SetValue(value, true). Nothing here checks or clears
 * the strings.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMSignInScreenContext : Context
{
	/// <summary>
	/// The private fields carry a Name suffix that their public members drop, so each field is
	/// exposed under a different name.
	/// </summary>
	private readonly Property<string> privatePlayerNameProperty = new Property<string>();
	private readonly Property<string> privatePasswordNameProperty = new Property<string>();
	/// <summary>
	/// All four flags start false and are written independently; setting one leaves the others
	/// unchanged.
	/// </summary>
	private readonly Property<bool> privateIsFBEnabledNameProperty = new Property<bool>(false);
	private readonly Property<bool> privateIsGooglePlayEnabledNameProperty = new Property<bool>(false);
    private readonly Property<bool> privateIsTwitterEnabledNameProperty = new Property<bool>(false);
	private readonly Property<bool> privateIsDebugBuildNameProperty = new Property<bool>(false);
	

	public Property<string> PlayerNameProperty
	{
		get { return privatePlayerNameProperty; }
	}

	public string PlayerName
	{
		get { return PlayerNameProperty.GetValue(); }
		set { PlayerNameProperty.SetValue(value, true); }
	}
	
	/// <summary>
	/// Exposes the field named privatePasswordNameProperty.
	/// </summary>
	public Property<string> PasswordProperty
	{
		get { return privatePasswordNameProperty; }
	}

	/// <summary>
	/// The value is kept as given; this class does no trimming or validation.
	/// </summary>
	public string Password
	{
		get { return PasswordProperty.GetValue(); }
		set { PasswordProperty.SetValue(value, true); }
	}

	public Property<bool> IsFBEnabledProperty
	{
		get { return privateIsFBEnabledNameProperty; }
	}

	public bool IsFBEnabled
	{
		get { return IsFBEnabledProperty.GetValue(); }
		set { IsFBEnabledProperty.SetValue(value, true); }
	}

	public Property<bool> IsGooglePlayEnabledProperty
	{
		get { return privateIsGooglePlayEnabledNameProperty; }
	}

	public bool IsGooglePlayEnabled
	{
		get { return IsGooglePlayEnabledProperty.GetValue(); }
		set { IsGooglePlayEnabledProperty.SetValue(value, true); }
	}
	
	public Property<bool> IsTwitterEnabledProperty
	{
		get { return privateIsTwitterEnabledNameProperty; }
	}

	public bool IsTwitterEnabled
	{
		get { return IsTwitterEnabledProperty.GetValue(); }
		set { IsTwitterEnabledProperty.SetValue(value, true); }
	}
	
	public Property<bool> IsDebugBuildProperty
	{
		get { return privateIsDebugBuildNameProperty; }
	}
	
	/// <summary>
	/// Set on its own, like the other flags, with nothing here deriving it.
	/// </summary>
	public bool IsDebugBuild
	{
		get { return IsDebugBuildProperty.GetValue(); }
		set { IsDebugBuildProperty.SetValue(value, true); }
	}
}
