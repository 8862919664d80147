public enum OVREye
{
	/// <summary>
	/// Center is -1, so Left is 0, Right is 1 and Count is 2.
	/// </summary>
	Center = -1,
	Left,
	Right,
	Count
}
public struct OVRPose
{
	public UnityEngine.Vector3 position;
	public UnityEngine.Quaternion orientation;
}
