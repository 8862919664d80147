// Stand-in for the Unity engine: iOS ReplayKit (UnityEngine.Apple.ReplayKit). This is no iOS
// device, so neither recording nor broadcasting is available and nothing is ever broadcast.
using System;

namespace UnityEngine.Apple.ReplayKit
{
    public static class ReplayKit
    {
        public delegate void BroadcastStatusCallback(bool hasStarted, string errorMessage);

        public static bool APIAvailable { get { return false; } }
        public static bool broadcastingAPIAvailable { get { return false; } }
        public static bool isBroadcasting { get { return false; } }
        public static string lastError { get; private set; } = string.Empty;

        public static void StartBroadcasting(BroadcastStatusCallback callback, bool enableMicrophone = false, bool enableCamera = false)
        {
            lastError = "ReplayKit broadcasting is not available";
            if (callback != null) callback(false, lastError);
        }

        public static void StopBroadcasting() { }
    }
}
