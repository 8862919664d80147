/*
 * Adds a cancel-message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlCancelReceiver : IControlMessageReceiver
{
    void OnControlCancelReceived();
}
