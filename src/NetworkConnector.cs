using System;
using System.Net.Sockets;
using EVTELIX.Network;

/// <summary>
/// The connection a realtime race against a live opponent runs on: opened to the game's server
/// under the race's token (tunnelled when the realtime config asks for it), it tells its listeners
/// whether it stands.
/// </summary>
public class NetworkConnector
{
	[Inject]
	private Client client;

	[Inject]
	private EVTELIX.Settings settings;

	private TcpClient connection;

	public event Action<bool> OnConnectedChange;

	public string Token { get; private set; }

	public bool IsConnected
	{
		get { return connection != null && connection.Connected; }
	}

	public bool IsTunnelledConnection
	{
		get
		{
			var config = settings.Config != null ? settings.Config.RealtimeConnectionConfig : null;
			return IsConnected && config != null && config.EnableTunnel;
		}
	}

	/// <summary>
	/// Connects within the configured timeout (the client's without one); listeners hear true or
	/// false.
	/// </summary>
	public void Connect(string token)
	{
		Disconnect();
		Token = token;
		var config = settings.Config != null ? settings.Config.RealtimeConnectionConfig : null;
		int timeout = config != null && config.__isset.connectionTimeoutInMillis ? config.ConnectionTimeoutInMillis : client.ConnectionTimeoutInMillis;
		var tcp = new TcpClient();
		bool connected;
		try
		{
			connected = tcp.ConnectAsync(client.Host, client.Port).Wait(timeout) && tcp.Connected;
		}
		catch (AggregateException)
		{
			connected = false;
		}
		if (connected)
			connection = tcp;
		else
			tcp.Dispose();
		OnConnectedChange?.Invoke(connected);
	}

	public void Disconnect()
	{
		if (connection == null)
			return;
		connection.Dispose();
		connection = null;
		OnConnectedChange?.Invoke(false);
	}
}
