using System;
using System.Net;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Through the start's own wiring: a request that fails on the network is run again when
/// the player presses "try again"; a lost sync sends the player back to the lobby.
/// </summary>
public class ErrorHandlerTest : StartedGame
{
	[Test]
	public void NetworkErrorRetriesAndSyncLostReturnsToLobby()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		var errorHandler = DependencyInjector.Resolve<ErrorHandler>();
		int runs = 0;
		bool done = false;
		errorHandler.Execute(onFailure =>
		{
			if (++runs == 1)
				onFailure(new WebException("connection lost"));
			else
				done = true;
		});
		Engine.Run(1f);
		Assert.AreEqual(1, runs);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(2f);
		Assert.AreEqual(2, runs);
		Assert.IsTrue(done);

		bool syncLost = false;
		DependencyInjector.Resolve<ApplicationEventDispatcher>().OnSynchronizationLost += () => syncLost = true;
		errorHandler.Handle(new ClientServerException(ResponseError.SYNCHRONIZATION_LOST));
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(3f);
		Assert.IsTrue(syncLost);
		Assert.AreEqual("Lobby", SceneManager.GetActiveScene().name);
	}
}
