/*
 * Replaces the offline login manager for UI tests, choosing each login path from public flags and
 * recording which paths ran. Successful paths call the injected client's Login and then
 * PlayerManager.Sync before loading a scene, so the client and player manager mocks decide the
 * final outcome. Failure flags send a constructed exception to errorHandler instead of calling the
 * client.
 */
using EVTELIX;
using N2O.Util;
using System;
using System.Linq;
using System.Net.Sockets;

public class MockLoginManager : OfflineLoginManager
{
    [Inject]
    private ErrorHandler errorHandler;

    [Inject]
    private global::EVTELIX.Network.Client client;

    /// <summary>
    /// Tests read the flags that end in Called after a run. Tests set the error and failure flags
    /// beforehand to choose a path.
    /// </summary>
    public bool LoginCalled;
    public bool LoginUsernameCalled;
    public bool LoginAuthenticationError;
    public bool LoginSessionInvalidatedError;
    public bool RegisterUserAndLoginCalled;
    public bool RegisterUserAndLoginFailure;

    public static string CORRECTLOGIN = "loggan";
    public static string CORRECTPASSWORD = "sikret";

    /// <summary>
    /// With RegisterUserAndLoginFailure set, passes a SocketException to errorHandler along with a
    /// retry that calls this method again. The flag is not cleared here, so each retry takes the
    /// failure path until the test clears it. Otherwise it logs in as a new profile, which leads to
    /// the garage scene.
    /// </summary>
    public override void RegisterPlayerAndLogin(Action onSuccess) {
        RegisterUserAndLoginCalled = true;
        if(RegisterUserAndLoginFailure) {
            errorHandler.Handle(new SocketException(), () => { RegisterPlayerAndLogin(onSuccess); });
        } else {
            client.Login(new global::EVTELIX.Network.Thrift.Model.LoginRequest(), (long unused1, byte[] unused2, bool unused3, string unused4) => OnSuccess(onSuccess, true), null,
                OnPrivacyPolicyError);
        }
    }

    /// <summary>
    /// Checks the flags in order: the authentication error first, then session invalidation, which
    /// swaps in a fresh offline profile and loads the lobby. With neither set, it logs in, syncs
    /// and loads the lobby, calling OnFail if the sync fails.
    /// </summary>
    public override void LoginActiveProfile()
    {
        LoginCalled = true;
        if (LoginAuthenticationError)
        {
            errorHandler.Handle(new ClientServerException(global::EVTELIX.Network.Thrift.Model.ResponseError.AUTHENTICATION_ERROR));
            OnFail();
        }
        else if (LoginSessionInvalidatedError)
        {
            errorHandler.Handle(EVTELIX.Network.Thrift.TSecureTransport.ExceptionSessionInvalidatedByConcurrentAccess);
            Settings.Profile = DependencyInjector.Resolve<OfflineModeManager>().CreateProfile();
            UiManager.LoadScene(SceneName.Lobby);
        }
        else
        {
            client.Login(new global::EVTELIX.Network.Thrift.Model.LoginRequest(), (long unused1, byte[] unused2, bool unused3, string unused4) => this.PlayerManager.Sync(() => { UiManager.LoadScene(SceneName.Lobby); }, OnFail), null, OnPrivacyPolicyError);
        }
    }

    /// <summary>
    /// Hashes both passwords with Password.HashPassword and compares the bytes, so only
    /// CORRECTLOGIN with CORRECTPASSWORD gets through. The username comparison is case-sensitive.
    /// An unknown username reports USERNAME_UNKNOWN and a wrong password reports
    /// AUTHENTICATION_ERROR, each to both errorHandler and onFailure.
    /// </summary>
    public override void LoginExistingProfile(string username, string password, Action onSuccess, Action<Exception> onFailure) {
        byte[] getPassword = Password.HashPassword(password);
        if(username.Equals(CORRECTLOGIN)) {
            byte[] correctPassword = Password.HashPassword(CORRECTPASSWORD);
            if(correctPassword.SequenceEqual(getPassword)) {
                LoginUsernameCalled = true;
                client.Login(new global::EVTELIX.Network.Thrift.Model.LoginRequest(), (long unused1, byte[] unused2, bool unused3, string unused4) => OnSuccess(onSuccess, false), null, OnPrivacyPolicyError);
            }
            else {
                LoginUsernameCalled = false;
                errorHandler.Handle(new ClientServerException(global::EVTELIX.Network.Thrift.Model.ResponseError.AUTHENTICATION_ERROR));
                onFailure.Fire(new ClientServerException(global::EVTELIX.Network.Thrift.Model.ResponseError.AUTHENTICATION_ERROR));
            }
        }
        else {
            LoginUsernameCalled = false;
            errorHandler.Handle(new ClientServerException(global::EVTELIX.Network.Thrift.Model.ResponseError.USERNAME_UNKNOWN));
            onFailure.Fire(new ClientServerException(global::EVTELIX.Network.Thrift.Model.ResponseError.USERNAME_UNKNOWN));
        }
    }

    /// <summary>
    /// Installs a new profile with id -1 and an empty byte array before syncing, so Sync fills it
    /// in. It then loads the garage with FirstCarController for new profiles, or the lobby
    /// otherwise, and fires onSuccess only after that.
    /// </summary>
    private void OnSuccess(Action onSuccess, bool isNewProfile) {
        Settings.Profile = new EVTELIX.Profile(Settings, -1, new byte[0]);
        this.PlayerManager.Sync(() => {
            if (isNewProfile) {
                UiManager.LoadScene<FirstCarController>(SceneName.Garage, null);
            }
            else {
                UiManager.LoadScene<LobbyScreen>(SceneName.Lobby, null);
            }
            onSuccess.Fire();
        }, OnFail);
    }
}
