using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class CommonTools {
  
  public static string GetDeviceId() {
    // Every device without a Wi-Fi manager or MAC address hashes this same fallback, so they all
    // share one id.
    var res = "NOADDR";
    var activityClass = new AndroidJavaClass("com.cyrevex.nno.N2OMainActivity");
    using (var activity = activityClass.GetStatic<AndroidJavaObject>("currentActivity")) {
      var wifiManager = activity.Call<AndroidJavaObject>("getSystemService", "wifi");
      if (wifiManager != null)
      {
        res = wifiManager.Call<AndroidJavaObject>("getConnectionInfo").Call<string>("getMacAddress") ?? res;
      }
    }

    var md5 = new MD5CryptoServiceProvider();
    var fromData = md5.ComputeHash(Encoding.Default.GetBytes(res));
    var scb = new StringBuilder();
    // The 16 MD5 bytes become 32 lowercase hex characters; byte 10 gives "0a".
    for (int i = 0; i < fromData.Length; i++){
      scb.Append(fromData[i].ToString("x2"));
    }
    return scb.ToString ();
  }

}
