/*
 * A view model that only closes its view, on both back and hardware back.
 */
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using Hashtable = ExitGames.Client.Exit_Games.GProtocol.Hashtable;

    public class VMCarPreviewShop : ViewModelAbstract
	{
		protected override void OnBackEvent()
		{
			View.Close();
		}

		protected override void OnHardwareBackEvent()
		{
			this.OnBackEvent();
		}
	}
