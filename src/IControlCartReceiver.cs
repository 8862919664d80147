/*
 * Adds a cart message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlCartReceiver : IControlMessageReceiver
{
    void OnControlCartReceived();
}
