/*
 * Base view model for customization screens: when its layer shows, it pushes its name onto history
 * and sets the top bar to a back button only.
 */
using System;

using EZData;

using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

using UnityEngine;
using UniRx;
using DG.Tweening;
using Object = UnityEngine.Object;


public class VMCustomizationBase<C> : VMHistoryAware where C : Context
{
	protected C context;

	public override void OnLayerShown()
	{
		history.Push(this.name);
		var topBar = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>( );
		topBar.SetButtonsJustBack(this);

		// A subclass must set context before the layer shows; if it is null, the root context
		// stays as it was.
		if (context != null) RootContext.SetContext(context);
	}
}
