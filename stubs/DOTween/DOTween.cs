// Stands in for DOTween (DG.Tweening): imported by the game, no tween called.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
