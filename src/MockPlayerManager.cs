/*
 * Test double for Sync. With SyncTechnicalError or SyncAuthenticationError set, checked in that
 * order, it reports that error to errorHandler and onFailure. Otherwise it builds a response with
 * a version-0 profile and one car from OfflineModeManager.CreateThriftPlayerCar. It applies that
 * response to Settings.Profile and its cars, persists the settings, and only then fires onSuccess,
 * with GetUpdatesCalled set for tests to check.
 */
using EVTELIX.Network.Thrift.Model;
using System;
using System.Collections.Generic;

public class MockPlayerManager : OfflinePlayerManager {
  [Inject]
  private ErrorHandler errorHandler;

  public bool GetUpdatesCalled;
  public bool SyncTechnicalError;
  public bool SyncAuthenticationError;

  public override void Sync(Action onSuccess, Action<Exception> onFailure = null) {
      if(SyncTechnicalError) {
        errorHandler.Handle(new ClientServerException(ResponseError.TECHNICAL_ERROR));
        onFailure.Fire(new ClientServerException(ResponseError.TECHNICAL_ERROR));
      } else if(SyncAuthenticationError) {
        errorHandler.Handle(new ClientServerException(ResponseError.AUTHENTICATION_ERROR));
        onFailure.Fire(new ClientServerException(ResponseError.AUTHENTICATION_ERROR));
      } else {
        GetUpdatesCalled = true;
        SyncResponse syncResponse = new SyncResponse();

        syncResponse.Profile = new Profile();
        syncResponse.Profile.Version = 0;
        syncResponse.Profile.Username = "MockProfile";

        syncResponse.PlayerCars = new PlayerCars();
        syncResponse.PlayerCars.Version = 0;
        syncResponse.PlayerCars.Items = new List<PlayerCar>();
        syncResponse.PlayerCars.Items.Add(OfflineModeManager.CreateThriftPlayerCar());

        Settings.Profile.Update(syncResponse.Profile);
        Settings.Profile.PlayerCars.Update(syncResponse.PlayerCars);

        Settings.Persist();
        onSuccess.Fire();
      }
    }
}
