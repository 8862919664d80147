// Stands in for the Tapjoy SDK: the game imports the namespace; no offer wall is reached from this machine.
namespace Tapjoy
{
    public static class Tapjoy
    {
    }
}
