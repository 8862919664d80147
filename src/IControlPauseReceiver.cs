/*
 * Adds a pause message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlPauseReceiver : IControlMessageReceiver
{
    void OnControlPauseReceived();
}
