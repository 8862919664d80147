/*
 * Six request kinds with implicit int values 0 to 5 in declaration order, so default is CLAIM.
 */
namespace EVTELIX.Network.Thrift.Model
{
    public enum CrewMechanicRequestType
    {
        CLAIM, 
        DISASSEMBLE_CAR, 
        BLUEPRINT_CREATE, 
        BLUEPRINT_MODIFY, 
        BLUEPRINT_UPGRADE, 
        DO_IT_NOW
    }

}
