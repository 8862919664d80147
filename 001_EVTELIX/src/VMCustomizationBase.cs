using System;

using EZData;

using EVTELIX;
using N2O.Ads;
using Car = EVTELIX.Cars.Car;
using N2O.Cars.View;
using N2O.Data;
using N2O.Data.Inventory;
using N2O.Data.Market.Model;
using N2O.Data.Parameters;
using N2O.Data.Parameters.Model;
using N2O.Data.Profile.Model;
using N2O.Data.Shop;
using N2O.Data.Translate;
using N2O.Engine;
using N2O.GameFlow.Statistics;
using N2O.GameFlow.Statistics.StatisticProvider;
using EVTELIX.Network;
using EVTELIX.Network.Requests.CarUpgrade;
using EVTELIX.Network.Requests.Market;
using EVTELIX.Network.Responses;
using EVTELIX.Network.Thrift.Model;
using N2O.Staging;
using N2O.Sweet.Unity;

using UnityEngine;
using UniRx;
using DG.Tweening;
using Object = UnityEngine.Object;


/// <summary>
/// Pushes this layer's name onto the history and sets up a back-only top bar every time the layer
/// is shown.
/// </summary>
public class VMCustomizationBase<C> : VMHistoryAware where C : Context
{
	protected C context;

	public override void OnLayerShown()
	{
		history.Push(this.name);
		var topBar = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>( );
		topBar.SetButtonsJustBack(this);

		// Context can be null here. The root context is swapped only when a subclass has assigned
		// one.
		if (context != null) RootContext.SetContext(context);
	}
}
