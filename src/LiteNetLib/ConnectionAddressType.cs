/*
 * Distinguishes IPv4 from IPv6 connection addresses using default ordinal values.
 */
namespace LiteNetLib
{
    public enum ConnectionAddressType
    {
        IPv4,
        IPv6
    }
}
