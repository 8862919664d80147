/// <summary>
/// Five mechanic states valued 0 to 4; IDLE is 0, so a zero-initialized value means IDLE.
/// </summary>
public enum MechanicCommonState
{
    IDLE,
    CREATE,
    MODIFY,
    UPGRADE,
    DISASSEMBLE,
}
