using UnityEngine;

/// <summary>
/// Sign-in with a Huawei ID, which Huawei Mobile Services offer on Huawei's Android devices only.
/// </summary>
public class HuaweiLoginHelper
{
	public bool IsHMSLoginAvaliable
	{
		get { return Application.platform == RuntimePlatform.Android && SystemInfo.deviceModel.ToUpperInvariant().StartsWith("HUAWEI"); }
	}
}
