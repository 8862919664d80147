/*
 * Two product types: GOLD is 0 and CASH is 1, so default is GOLD.
 */
namespace EVTELIX.Network.Thrift.Model
{
    public enum PurchaseProductType
    {
        GOLD, 
        CASH
    }


}
