using System;

using EVTELIX;
using N2O.Ads;
using N2O.Cars.View;
using N2O.Data.Inventory;
using N2O.Data.Shop;
using N2O.Data.Translate;
using N2O.Engine;
using N2O.GameFlow.Statistics;
using EVTELIX.Network.Requests.CarUpgrade;
using EVTELIX.Network.Requests.Market;
using N2O.Staging;
using N2O.Sweet.Unity;

using UnityEngine;

using Object = UnityEngine.Object;


/// <summary>
/// Hardware back follows the same path as the on-screen back, so both close the view the same way.
/// </summary>
public class VMCarPreviewGarage : ViewModelAbstract
{
	protected override void OnBackEvent()
	{
		View.Close(null);
	}

	protected override void OnHardwareBackEvent()
	{
		OnBackEvent( );
	}
}
