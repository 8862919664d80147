/*
 * Bindable progress value for the start loading screen, a float starting at 0 held in an EZData
 * property object that the plain property reads and writes.
 */
using UnityEngine;

public class VMLoadingScreenStartContext : EZData.Context
{
	protected readonly EZData.Property<float> privateProgressPercentsProperty = new EZData.Property<float>(0f);

	public VMLoadingScreenStartContext()
	{
	}

	public EZData.Property<float> ProgressPercentsProperty
	{
		get
		{
			return this.privateProgressPercentsProperty;
		}
	}

	public float ProgressPercents
	{
		get
		{
			return this.ProgressPercentsProperty.GetValue();
		}
		set
		{
			this.ProgressPercentsProperty.SetValue(value);
		}
	}
}
