/*
 * Holds a packets-per-second value together with a starting round-trip time.
 */
namespace LiteNetLib
{
    internal sealed class FlowMode
    {
        public int PacketsPerSecond;
        public int StartRtt;
    }
}
