/*
 * Adds a profile message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlProfileReceiver : IControlMessageReceiver
{
    void OnControlProfileReceived();
}
