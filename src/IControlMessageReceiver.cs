/*
 * Base contract for control receivers, which expose a read-only active flag.
 */
using UnityEngine;

public interface IControlMessageReceiver
{
    #region Properties
    bool ControlMessageReceiverActive
    {
        get;
    }
    #endregion Properties
}
