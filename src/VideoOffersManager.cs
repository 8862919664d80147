using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine.Advertisements;
using Client = EVTELIX.Network.Client;

/// <summary>
/// Offers paid for by watching a video ad, as a free engine repair. The ad placement of an offer
/// is named after its type; the offer is active while the ad network has a video ready for it,
/// and once the player has watched the video to its end the server grants the offer.
/// </summary>
public class VideoOffersManager
{
	[Inject]
	private Client client;

	public bool IsSupported()
	{
		return Advertisement.isSupported;
	}

	public bool IsActive(VideoOfferType type)
	{
		return Advertisement.IsReady(type.ToString());
	}

	/// <summary>
	/// Shows the offer's video; onDone gets the server's answer, or an empty response (no cars)
	/// when the video was skipped or failed.
	/// </summary>
	public void Activate(VideoOfferType type, Action<VideoOfferActivateResponse> onDone, long carId)
	{
		Advertisement.Show(type.ToString(), new ShowOptions
		{
			resultCallback = result =>
			{
				if (result == ShowResult.Finished)
				{
					var request = new VideoOfferActivateRequest { Type = type, PlayerCarId = carId };
					client.Send<VideoOfferActivateRequest, VideoOfferActivateResponse>(Operation.VIDEO_OFFER_ACTIVATE, request, onDone);
				}
				else
				{
					onDone(new VideoOfferActivateResponse());
				}
			}
		});
	}
}
