/*
 * Adds a help message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlHelpReceiver : IControlMessageReceiver
{
    void OnControlHelpReceived();
}
