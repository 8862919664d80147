/*
 * Adds a prizes message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlPrizesReceiver : IControlMessageReceiver
{
    void OnControlPrizesReceived();
}
