// Stands in for UniRx: imported by the game, no stream called.
namespace UniRx
{
    public static class Observable
    {
    }
}
