/*
 * Works out which mobile GPU is present from Unity's reported graphics device name and sorts it
 * into a family, a series and a numeric model, marking Adreno, Mali and PowerVR as tiled. A lazily
 * created single instance does this parsing once in its constructor and logs the result. The
 * static API checks and UnsupportedModel read SystemInfo fresh on every call and do not depend on
 * that instance.
 */
using System.Text.RegularExpressions;

using EVTELIX.Network.Thrift.Model;

using UnityEngine;
using System;
using UnityEngine.Rendering;

public class GpuInfo
{
	/// <summary>
	/// Created on first access to instance and kept for the life of the process.
	/// </summary>
	private static GpuInfo	_instance = null;
	private GpuFamily		_family;
	private GpuSeries		_series = GpuSeries.Unknown;
	/// <summary>
	/// Stays -1 only when no parse is attempted; int.TryParse writes 0 here when it fails, so an
	/// unparsed Adreno, Mali or PowerVR name ends with model 0 and series Unknown.
	/// </summary>
	private int				_model = -1;
	private int				_mpcount = 1;
	private bool			_tiled;

	private GpuInfo()
	{
		string	grDeviceName = SystemInfo.graphicsDeviceName;
		if( grDeviceName.Contains( "Adreno" ) )
		{
			_family = GpuFamily.ADRENO;
			string	grDevNum = Regex.Replace( grDeviceName, @"Adreno(?i)()+(\(TM(?i)\))*()+", string.Empty );

			// Thresholds by hundreds: for example 330 gives Adreno_3xx and anything from 500 up,
			// such as 540, gives Adreno_new.
			if( int.TryParse ( grDevNum, out _model ) )
			{
				if( _model < 300 )
				{
					_series = GpuSeries.Adreno_2xx;
				}
				else if( _model < 400 )
				{
					_series = GpuSeries.Adreno_3xx;
				}
				else if( _model < 500 )
				{
					_series = GpuSeries.Adreno_4xx;
				}
				else
				{
					_series = GpuSeries.Adreno_new;
				}
			}
		}
		else if( grDeviceName.Contains( "NVIDIA" ) )
		{
			_family = GpuFamily.TEGRA;
			// Exact name means Tegra 2, a name containing "Tegra 3" means Tegra 3, and any other
			// NVIDIA name is treated as Tegra 4.
			if( grDeviceName.Equals( "NVIDIA Tegra" ) )
			{
				_series = GpuSeries.Tegra_2;
				_model = 2;
			}
			else if( grDeviceName.Contains( "NVIDIA Tegra 3" ) )
			{
				_series = GpuSeries.Tegra_3;
				_model = 3;
			}
			else
			{
				_series = GpuSeries.Tegra_4;
				_model = 4;
			}
		}
		else if( grDeviceName.Contains( "Mali" ) )
		{
			_family = GpuFamily.MALI;
			// Strips the "Mali-" or "Mali-T" prefix and "MP", so "Mali-T628" parses as 628
			// (Midgard) and 400 or 450 falls in Utgard; surrounding whitespace is accepted by
			// int.TryParse.
			string	grDevNum = Regex.Replace( grDeviceName, @"Mali-T?|MP", string.Empty );

			if( int.TryParse( grDevNum, out _model ) )
			{
				if( _model <= 450 )
				{
					_series = GpuSeries.Mali_Utgard;
				}
				else
				{
					_series = GpuSeries.Mali_Midgard;
				}
			}
		}
		else if( grDeviceName.ToLower().Contains( "powervr" ) )
		{
			_family = GpuFamily.POWERVR;
			// Rogue names skip number parsing, get series PowerVR_6 and keep model -1.
			if (!grDeviceName.ToLower().Contains("rogue"))
			{
				string grDevNum = Regex.Replace(grDeviceName, @"PowerVR(?i)()*|SGX()*|()*MP[0-9]*()*", string.Empty);
			
				if (int.TryParse(grDevNum, out _model))
				{
					// For example 540 gives PowerVR_5, 544 gives PowerVR_5_XT and 600 or more
					// gives PowerVR_6.
					if (_model < 543)
					{
						_series = GpuSeries.PowerVR_5;
					}
					else if (_model < 600)
					{
						_series = GpuSeries.PowerVR_5_XT;
					}
					else
					{
						_series = GpuSeries.PowerVR_6;
					}
				}
			} else
			{
				_series = GpuSeries.PowerVR_6;
			}
		}

		// Tegra and unmatched names keep tiled false.
		if( _family == GpuFamily.ADRENO || _family == GpuFamily.MALI || _family == GpuFamily.POWERVR )
		{
			_tiled = true;
		}

		LogGpuInfo();
	}

	public static GpuInfo instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = new GpuInfo();
			}

			return _instance;
		}
	}

	public GpuFamily family
	{
		get
		{
			return _family;
		}
	}

	public GpuSeries series
	{
		get
		{
			return _series;
		}
	}

	public int model
	{
		get
		{
			return _model;
		}
	}

	public int mpcount
	{
		get
		{
			return _mpcount;
		}
	}

	public bool tiled
	{
		get
		{
			return _tiled;
		}
	}

	public static bool isMetalApi
	{
		get
		{
			return SystemInfo.graphicsDeviceType == GraphicsDeviceType.Metal;
		}
	}

	public static bool isDX11Api
	{
		get
		{
			return SystemInfo.graphicsDeviceType == GraphicsDeviceType.Direct3D11;
		}
	}

	private void LogGpuInfo()
	{
		Log.ReleaseInfo( "GL_RENDERER: " + SystemInfo.graphicsDeviceName );
		Log.ReleaseInfo( "Gpu family:  " + _family + "\nGpu series:  " + _series + "\nGpu model:   " + _model + "\nGpu mpcount: " + _mpcount );
	}

	private struct UnsupportedDevice
	{
		internal string		vendor;
		internal string[]	subType;
	}

	private static UnsupportedDevice[]	unsupportedGpus = new UnsupportedDevice[]
		{
			new UnsupportedDevice() { vendor = "Adreno",      subType = new string[]{ "200", "203", "205", "220" } },
			new UnsupportedDevice() { vendor = "PowerVR", subType = new string[]{ "531", "540" } },
			new UnsupportedDevice() { vendor = "Vivante",     subType = new string[]{ "GC1000", "GC2000", "GC4000" } },
			new UnsupportedDevice() { vendor = "Immersion.16", subType = null },
			new UnsupportedDevice() { vendor = "GC1000 + MP core", subType=null }
		};

	/// <summary>
	/// Matches plain substrings of the device name: a vendor entry with null subType rejects every
	/// name containing the vendor, otherwise one of its subtypes must also appear, e.g. "Adreno"
	/// plus "205".
	/// </summary>
	public static bool UnsupportedModel()
	{
		string gpu = SystemInfo.graphicsDeviceName;
		for( int index = 0; index < unsupportedGpus.Length; index++ )
		{
			if( gpu.Contains( unsupportedGpus[ index ].vendor ) )
			{
				if( unsupportedGpus[ index ].subType == null )
				{
					return true;
				}

				for( int subIndex = 0; subIndex < unsupportedGpus[ index ].subType.Length; subIndex++ )
				{
					if( gpu.Contains( unsupportedGpus[ index ].subType[ subIndex ] ) )
					{
						return true;
					}
				}
			}
		}

		return false;
	}
}
