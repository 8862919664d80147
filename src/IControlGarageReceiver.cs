/*
 * Adds a garage message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlGarageReceiver : IControlMessageReceiver
{
    void OnControlGarageReceived();
}
