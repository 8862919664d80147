/*
 * Adds a cars-filter message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlCarsFilterReceiver : IControlMessageReceiver
{
    void OnControlCarsFilterReceived();
}
