/*
 * Routes application errors from two entry points, Unity's log callback for logged errors and
 * Handle for caught exceptions, through an ordered chain of checks. The first check that returns
 * true has handled the error, usually by showing a localized alert, and ends the chain. Anything
 * unmatched falls through to ClientError, which reports it to analytics and shows a generic alert.
 * PostConstruct subscribes to the log callback and Dispose removes that subscription, so the two
 * must be paired.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Debug = UnityEngine.Debug;
using EVTELIX;
using EVTELIX.Network.N2OServices;
using EVTELIX.Network.Thrift;
using EVTELIX.Network.Thrift.Model;

public partial class ErrorHandler: IDisposable
{
	/// <summary>
	/// Matched by type in Handle and by name in the log path, and both paths drop it without any
	/// alert.
	/// </summary>
	public class TooManyScreensException: Exception {}
	/// <summary>
	/// The message carries a label id, which UserMessage later shows as alert text.
	/// </summary>
	public class UserMessageException: Exception
	{
		public UserMessageException(string labelId)
			: base(labelId) {}
	}

	[Inject] Analytics analytics;
	[Inject] UIManager uiManager;
	[Inject] SystemTools systemTools;
	[Inject] LoginManager loginManager;
	[Inject] TickersManager tickersManager;
	[Inject] ApplicationEventDispatcher eventDispatcher;

	void PostConstruct()
	{
		Application.logMessageReceived += OnLogError;
	}

	public void Dispose()
	{
		Application.logMessageReceived -= OnLogError;
	}

	/// <summary>
	/// Only Error and Exception entries are considered, and they arrive as plain text, so every
	/// check here matches on the message string.
	/// </summary>
	void OnLogError(string condition, string stackTrace, LogType type)
	{
		if (type != LogType.Error && type != LogType.Exception)
		{
			return;
		}

		if (DiskFullError(condition) || TooManyScreens(condition) || NetworkError(condition) || UserMessage(condition) || UnityError(condition) || UnityIAPError(condition))
		{
			return;
		}

		ClientError(condition, stackTrace);
	}

	/// <summary>
	/// Known engine messages are matched by prefix and returning true drops them without an alert
	/// or analytics report.
	/// </summary>
	public static bool UnityError(string condition)
	{
		return condition.StartsWith("The profiler has run out of samples")
			|| condition.StartsWith("Multiple plugins with the same name")
			|| condition.StartsWith("String too long for TextMeshGenerator")
			|| condition.StartsWith("Screen position out of view frustum");
	}

	public static bool IsPrivacyPolicyError(Exception e)
	{
		var cse = e as ClientServerException;
		return cse != null && cse.Error == ResponseError.PRIVACY_POLICY_NOT_AGREED;
	}

	/// <summary>
	/// Checks run in this order and the first true result wins. A UserMessageException is rebuilt
	/// as "UserMessageException: " plus its message so the same string check as the log path
	/// applies, e.g. "UserMessageException: labelX" shows labelX.
	/// </summary>
	public void Handle(Exception exception, Action onNetworkError)
	{
		if (SessionError(exception) || ClientServerError(exception) || NetworkError(exception, onNetworkError) || DiskFullError(exception.ToString()) || FacebookError(exception) || GoogleLoginError(exception) || TooManyScreens(exception) || UserMessage(exception is UserMessageException ? "UserMessageException: " + exception.Message : exception.ToString()))
		{
			return;
		}

		ClientError(exception.ToString(), null);
	}

	bool SessionError(Exception exception)
	{
		// Compares by reference against one shared exception instance, not by type.
		if (TSecureTransport.ExceptionSessionInvalidatedByConcurrentAccess != exception)
		{
			return false;
		}

		// Closing the alert starts a fresh login with the active profile.
		uiManager.Alert.Error("clientSessionInvalidated", "buttonLabelLogin").OnClosed += delegate { loginManager.LoginActiveProfile(); };
		return true;
	}

	bool ClientServerError(Exception exception)
	{
		var cse = exception as ClientServerException;
		if (cse == null)
		{
			return false;
		}

		// Every ClientServerException counts as handled, including the cases that only log a
		// warning.
		switch (cse.Error)
		{
		case ResponseError.UNSUPPORTED_CLIENT_VERSION:
			uiManager.Alert.Error(cse.Error.ToString(), "buttonLabelUpdate").OnClosed += delegate
				{
					systemTools.OpenAppInStore();
				};
			break;
		case ResponseError.SYNCHRONIZATION_LOST:
			OnSyncLost(cse);
			break;
		case ResponseError.TEAM_IS_FULL:
			tickersManager.ShowMessage("labelTeamMemberLimit");
			break;
		case ResponseError.MARKET_ITEM_SOLD:
			tickersManager.ShowMessage("labelItemBeenSold");
			break;
		case ResponseError.TECHNICAL_SERVER_MAINTENANCE:
		case ResponseError.TECHNICAL_SERVER_FAILURE:
			var request = cse.Error == ResponseError.TECHNICAL_SERVER_MAINTENANCE ? "labelTechnicalServerMaintenance": "labelTechnicalServerFailure";
			uiManager.Alert.Error(request.Localize() + "\n[u][url=http://status.racing.example]status.racing.example[/url][/u]", "buttonLabelOk");
			break;
		case ResponseError.TEAM_NOT_FOUND:
			Debug.LogWarning(cse.ToString());
			break;
		case ResponseError.RACE_TIMEOUT:
			Debug.LogWarning(cse.ToString());
			break;
		case ResponseError.CAR_ENGINE_BLOWN:
			OnSyncLost(cse);
			break;
		default:
			uiManager.Alert.Error(cse.Error.ToString(), "buttonLabelOk");
			break;
		}

		return true;
	}

	/// <summary>
	/// Subscribes to the alert's OnClosed after showing it, so the sync-lost event fires and the
	/// lobby loads only once the user closes it.
	/// </summary>
	void OnSyncLost(ClientServerException error)
	{
		uiManager.Alert.Error(error.Error.ToString(), "buttonLabelOk");
		uiManager.Alert.OnClosed += delegate
			{
				eventDispatcher.FireSynchronizationLost();
				uiManager.LoadScene(SceneName.Lobby);
			};
	}

	bool NetworkError(string message)
	{
		// Unresolved hosts are dropped with no alert.
		if (message.Contains("No such host is known"))
		{
			return true;
		}
		if (!message.Contains("SocketException: Access denied"))
		{
			return false;
		}

		uiManager.Alert.Error("networkAccessDenied", "buttonLabelOk");
		return true;
	}

	public static bool IsNetworkError(Exception exception)
	{
		// An IOException counts only if its text mentions the network; for other types the cast
		// gives null and IsNetworkErrorIo returns false.
		if (exception is TimeoutException || exception is WebException || exception is SocketException || exception is Thrift.Transport.TTransportException || IsNetworkErrorIo(exception as System.IO.IOException))
		{
			return true;
		}
		return false;
	}

	static bool IsNetworkErrorIo(System.IO.IOException exception)
	{
		if (exception == null)
		{
			return false;
		}
		// Lowercasing makes the keyword match case-insensitive, so "Socket" and "SOCKET" both
		// match.
		string message = exception.ToString().ToLower();
		return message.Contains("network") || message.Contains("connect") || message.Contains("socket");
	}

	bool NetworkError(Exception exception, Action onNetworkError)
	{
		if (!IsNetworkError(exception))
		{
			return false;
		}

		// Read before the loading screen is hidden below, so the retry knows whether to bring it
		// back with the callback or to call it directly.
		var wasLoadingScreen = uiManager.Loading.Shown;
		uiManager.Alert.Error("networkError", "tryAgainBtn").OnClosed += delegate
			{
				if (wasLoadingScreen)
				{
					uiManager.Loading.ShowDefault(onNetworkError);
				}
				else
				{
					onNetworkError.Fire();
				}
            };
		uiManager.Loading.Hide(null);
		uiManager.HideNNLoadingLogo();
		return true;
	}

	bool DiskFullError(string message)
	{
		if (!message.Contains("IOException: Disk full"))
		{
			return false;
		}

		uiManager.Alert.Error("errorDiskFull", "buttonLabelOk");
		return true;
	}

	bool UserMessage(string message)
	{
		if (!message.StartsWith("UserMessageException: "))
		{
			return false;
		}

		// 22 is the length of the "UserMessageException: " prefix, so only the label id is left.
		uiManager.Alert.Error(message.Substring(22), "buttonLabelOk");
		return true;
	}

	bool FacebookError(Exception exception)
	{
		if (!(exception is FacebookException))
		{
			return false;
		}

		uiManager.Alert.Error("facebookLoginFailed", "buttonLabelOk");
		return true;
	}

	bool GoogleLoginError(Exception exception)
	{
		if (!(exception is GoogleLoginException))
		{
			return false;
		}

		uiManager.Alert.Error("Google+ login failed.", "buttonLabelOk");
		return true;
	}

	bool TooManyScreens(Exception e)
	{
		return e is TooManyScreensException;
	}

	bool TooManyScreens(string message)
	{
		return message.Contains("TooManyScreensException");
	}

	void ClientError(string message, string stackTrace)
	{
		// Reported to analytics before either alert decision, so even suppressed out-of-memory
		// errors are logged.
		analytics.LogError(message, stackTrace);

		if (!Debug.isDebugBuild && message.Contains("Out of memory"))
		{
			return;
		}

		var text = "technicalErrorClient".Localize();
		// Debug builds append the raw message to the localized text.
		if (Debug.isDebugBuild)
		{
			text += "\n" + message;
		}
		uiManager.Alert.Error(text, "buttonLabelOk");
	}

	static bool UnityIAPError(string condition)
	{
		return false;
	}
}
