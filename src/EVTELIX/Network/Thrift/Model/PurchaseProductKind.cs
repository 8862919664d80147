/*
 * Six product kinds valued 0 to 5 in order; a zero-initialized value reads as RACER.
 */
namespace EVTELIX.Network.Thrift.Model
{
    public enum PurchaseProductKind
    {
        RACER, 
        PROFESSIONAL, 
        CHAMPION, 
        LEGEND, 
        ULTIMATE, 
        PASS
    }

}
