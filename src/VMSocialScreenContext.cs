/*
 * Holds two bindable flags, GPGSPossible and GPGSActive, both constructed with false.
 * VMWelcomeScreenContext derives from it and inherits them.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMSocialScreenContext : Context
{
	private readonly Property<bool> privateGPGSPossibleProperty = new Property<bool>(false);
	private readonly Property<bool> privateGPGSActiveProperty = new Property<bool>(false);

	public Property<bool> GPGSPossibleProperty
	{
		get { return privateGPGSPossibleProperty; }
	}

	public bool GPGSPossible
	{
		get { return GPGSPossibleProperty.GetValue(); }
		set { GPGSPossibleProperty.SetValue(value, true); }
	}
	
	public Property<bool> GPGSActiveProperty
	{
		get { return privateGPGSActiveProperty; }
	}

	/// <summary>
	/// Writing GPGSActive leaves GPGSPossible unchanged; the pair is written independently.
	/// </summary>
	public bool GPGSActive
	{
		get { return GPGSActiveProperty.GetValue(); }
		set { GPGSActiveProperty.SetValue(value, true); }
	}
}
