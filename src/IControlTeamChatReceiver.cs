/*
 * Adds a team chat message callback to the base control receiver contract.
 */
using UnityEngine;

public interface IControlTeamChatReceiver : IControlMessageReceiver
{
    void OnControlTeamChatReceived();
}
