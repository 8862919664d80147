// Stands in for the Tune (MAT) attribution SDK: counts sessions on this machine and sends nothing.
namespace TuneSDK
{
    public static class Tune
    {
        public static string AdvertiserId { get; private set; }
        public static string SenderId { get; private set; }
        public static int Sessions { get; private set; }

        public static void Init(string advertiserId, string conversionKey, bool collectDeviceId) => AdvertiserId = advertiserId;

        public static void SetPushNotificationSenderId(string senderId) => SenderId = senderId;

        public static void MeasureSession() => Sessions++;
    }
}
