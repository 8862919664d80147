using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// OfflineClient's answer to the client's acknowledgements sent through Send (the macro detector's
/// report of a failed Turing test): the device takes them in the server's place.
/// </summary>
public partial class OfflineClient
{
	protected override TResponse Call<TRequest, TResponse>(Operation operation, TRequest request, out Exception error)
	{
		// VIP time for gold and a claimed free gift are answered as OfflineClient.Requests keeps them.
		error = null;
		if (operation == Operation.PURCHASE_VIP_STATUS)
			return (TResponse)(object)PurchaseVipStatus(request as PurchaseVipStatusRequest);
		if (operation == Operation.CLAIM_GIFT)
			return (TResponse)(object)ClaimGift(request as ClaimGiftRequest);
		if (operation != Operation.CLIENT_ACKNOWLEDGEMENT)
			return base.Call<TRequest, TResponse>(operation, request, out error);
		error = null;
		var acknowledgement = request as ClientAcknowledgementRequest;
		if (acknowledgement != null && acknowledgement.TuringTestFailed)
			Debug.Log("Offline: player " + settings_.Profile.Id + " failed the Turing test (repeated taps on one spot)");
		return new TResponse();
	}
}
