// Stand-in for the Unity engine: facts about the device, here a plain one ("Null Device", 4096 MB)
// unless a run names its GPU and memory (DEVICE_GPU, DEVICE_MEMORY in MB).
namespace UnityEngine
{
    namespace Rendering
    {
        public enum GraphicsDeviceType { OpenGL2 = 0, Direct3D9 = 1, Direct3D11 = 2, Null = 4, OpenGLES2 = 8, OpenGLES3 = 11, Metal = 16, OpenGLCore = 17, Vulkan = 21 }
    }

    public static class SystemInfo
    {
        public static string graphicsDeviceName { get { return System.Environment.GetEnvironmentVariable("DEVICE_GPU") ?? "Null Device"; } }
        /// <summary>
        /// Always Null here, whatever the run names; Unity reports the graphics API in use.
        /// </summary>
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.Null; } }
        public static int systemMemorySize { get { int memory; return int.TryParse(System.Environment.GetEnvironmentVariable("DEVICE_MEMORY"), out memory) ? memory : 4096; } }
        public static string processorType { get { return "stand-in"; } }
        public static string deviceModel { get { return "stand-in"; } }
        public static string deviceUniqueIdentifier { get { return System.Environment.MachineName; } }
    }

    public static class QualitySettings
    {
        static int level = 2;
        public static string[] names { get; } = { "Low", "Medium", "High" };
        public static int antiAliasing { get; set; }
        public static int masterTextureLimit { get; set; }
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }
    }
}
