/*
 * Stubs the rumble leave request: without any network call, it hands onSuccess a response with a
 * started status and an invalid-event-state error, and never calls onFailure.
 */
using System;
using EVTELIX.Network.Thrift.Model;


internal class LeaveRequestRumbleEventManager : OfflineRumbleEventManager
{
    public LeaveRequestRumbleEventManager()
    {

    }

    public override void SendRumbleLeaveRequest(Action<RumbleLeaveResponse> onSuccess, Action onFailure)
    {
        var leaveResponse = new RumbleLeaveResponse();
        leaveResponse.Status = new RumbleStatus();
        leaveResponse.Status.State = RumbleState.STARTED;
        leaveResponse.Error = ResponseError.INVALID_EVENT_STATE;
        onSuccess.Fire(leaveResponse);
    }
}
