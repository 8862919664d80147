using System;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.Network
{
	public partial class Client
	{
		/// <summary>
		/// Tells the server the player liked or followed the game's page on the network; the server
		/// pays the like's reward once a network and keeps the network among the profile's likes.
		/// </summary>
		public virtual void SavePageLike(SocialNetwork network, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.SAVE_PAGE_LIKE, new ProfileChangeRequest { SocialNetwork = network }, onSuccess, onFailure);
		}
	}
}
