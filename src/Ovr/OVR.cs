/*
 * Plain data types and enums laid out for exchange with a native VR runtime: capability and status
 * flags, plus structs for poses, fields of view, viewports, sensor readings and render
 * configuration. The internal _Raw structs use sequential layout, so their fields stay in
 * declaration order in memory, and their IntPtr fields carry native pointers or platform handles.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Ovr
{
	public enum DistortionCaps
	{
		/// <summary>
		/// The values are bits and can be combined; TimeWarp follows Chromatic implicitly and
		/// equals 2.
		/// </summary>
		Chromatic = 1,
		TimeWarp,
		Vignette = 8,
		NoRestore = 0x10,
		FlipInput = 0x20,
		SRGB = 0x40,
		Overdrive = 0x80,
		HqDistortion = 0x100,
		ProfileNoTimewarpSpinWaits = 0x10000
	}
	/// <summary>
	/// Pointers to native vertex and index arrays; the counts tell how many elements to read from
	/// each.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct DistortionMesh_Raw
	{
		public IntPtr pVertexData;

		public IntPtr pIndexData;

		public uint VertexCount;

		public uint IndexCount;
	}
	public struct DistortionVertex
	{
		public Vector2f ScreenPosNDC;

		public float TimeWarpFactor;

		public float VignetteFactor;

		public Vector2f TanEyeAnglesR;

		public Vector2f TanEyeAnglesG;

		public Vector2f TanEyeAnglesB;
	}
	public enum Eye
	{
		Left,
		Right,
		/// <summary>
		/// Count equals 2 and gives the number of eyes, not an eye.
		/// </summary>
		Count
	}
	public struct EyeRenderDesc
	{
		public Eye Eye;

		public FovPort Fov;

		public Recti DistortedViewport;

		public Vector2f PixelsPerTanAngleAtCenter;

		public Vector3f HmdToEyeViewOffset;
	}
	public struct FovPort
	{
		public float UpTan;

		public float DownTan;

		public float LeftTan;

		public float RightTan;
	}
	public struct HSWDisplayState
	{
		public bool Displayed;

		public double StartTime;

		public double DismissibleTime;
	}
	/// <summary>
	/// The values have gaps, so they cannot be used as consecutive indexes.
	/// </summary>
	public enum HmdType
	{
		None = 0,
		DK1 = 3,
		DKHD = 4,
		DK2 = 6,
		Other = 7
	}
	public struct PoseStatef
	{
		public Posef ThePose;

		public Vector3f AngularVelocity;

		public Vector3f LinearVelocity;

		public Vector3f AngularAcceleration;

		public Vector3f LinearAcceleration;

		public double TimeInSeconds;
	}
	public struct Recti
	{
		public Vector2i Pos;

		public Sizei Size;
	}
	public struct RenderAPIConfigHeader
	{
		public RenderAPIType API;

		public Sizei RTSize;

		public int Multisample;
	}
	/// <summary>
	/// A header followed by eight pointer-sized slots whose meaning depends on the API in the
	/// header.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct RenderAPIConfig_Raw
	{
		public RenderAPIConfigHeader Header;

		public IntPtr PlatformData0;

		public IntPtr PlatformData1;

		public IntPtr PlatformData2;

		public IntPtr PlatformData3;

		public IntPtr PlatformData4;

		public IntPtr PlatformData5;

		public IntPtr PlatformData6;

		public IntPtr PlatformData7;
	}
	public enum RenderAPIType
	{
		None = 0,
		OpenGL,
		Android_GLES,
		D3D9,
		D3D10,
		D3D11,
		/// <summary>
		/// Count equals 6 and marks the end of the list rather than an API.
		/// </summary>
		Count
	}
	public struct SensorData
	{
		public Vector3f Accelerometer;

		public Vector3f Gyro;

		public Vector3f Magnetometer;

		public float Temperature;

		public float TimeInSeconds;
	}
	public enum StatusBits
	{
		/// <summary>
		/// Bits that can be combined; PositionTracked is implicitly 2.
		/// </summary>
		OrientationTracked = 1,
		PositionTracked,
		CameraPoseTracked = 4,
		PositionConnected = 0x20,
		HmdConnected = 0x80
	}
	public struct TextureHeader
	{
		public RenderAPIType API;

		public Sizei TextureSize;

		public Recti RenderViewport;
	}
	/// <summary>
	/// Same pattern as the config: a header plus eight pointer-sized platform slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct Texture_Raw
	{
		public TextureHeader Header;

		public IntPtr PlatformData_0;

		public IntPtr PlatformData_1;

		public IntPtr PlatformData_2;

		public IntPtr PlatformData_3;

		public IntPtr PlatformData_4;

		public IntPtr PlatformData_5;

		public IntPtr PlatformData_6;

		public IntPtr PlatformData_7;
	}
	public enum TrackingCaps
	{
		/// <summary>
		/// Powers of two, so several capabilities can be combined in one value.
		/// </summary>
		Orientation = 16,
		MagYawCorrection = 32,
		Position = 64,
		Idle = 256
	}
}
