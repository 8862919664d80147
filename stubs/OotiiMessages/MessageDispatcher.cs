// Stands in for ootii's message dispatcher (com.ootii.Messages): imported by UI tests, no member called.
namespace com.ootii.Messages
{
    public static class MessageDispatcher
    {
    }
}
