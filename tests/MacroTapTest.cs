using System.Net;
using System.Net.Sockets;
using System.Threading;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

/// <summary>
/// Job 49 from the start: with the server's Turing-test config, the garage starts the macro
/// detector; five taps on the same spot are reported to the server once (a local one here),
/// and the detector then stops.
/// </summary>
public class MacroTapTest : StartedGame
{
	[Test]
	public void RepeatedTapsOnOneSpotAreReportedOnce()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		ClientAcknowledgementRequest received = null;
		int calls = 0;
		var server = new Thread(() =>
		{
			try
			{
				for (;;)
				{
					using (TcpClient socket = listener.AcceptTcpClient())
					{
						var stream = socket.GetStream();
						var protocol = new TBinaryProtocol(new TStreamTransport(stream, stream));
						string operation = protocol.ReadString();
						protocol.ReadI32();
						var request = new ClientAcknowledgementRequest();
						request.Read(protocol);
						if (operation == Operation.CLIENT_ACKNOWLEDGEMENT.ToString())
						{
							received = request;
							Interlocked.Increment(ref calls);
						}
						protocol.WriteBool(true);
						new ClientAcknowledgementResponse().Write(protocol);
						protocol.Transport.Flush();
					}
				}
			}
			catch (SocketException)
			{
			}
		});
		server.IsBackground = true;
		server.Start();
		try
		{
			DependencyInjector.Resolve<EVTELIX.Network.Client>().Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Settings.Config.TuringTest = new TuringTestConfig { DataTTLInSeconds = 300, DataCheckPeriodInSeconds = 2, DeltaPosition = 3 };
			DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
			Engine.Run(2f);
			DependencyInjector.Resolve<UIManager>().GetScreen<FirstCarController>().OnOkPressed();
			Engine.Run(2f);
			var detector = Object.FindObjectOfType<MacrosUsageDetecter>();
			Assert.IsNotNull(detector);

			for (int tap = 0; tap < 5; tap++)
			{
				Input.Tap(0, new Vector2(200f + tap * 0.5f, 300f));
				Engine.Run(0.1f);
			}
			Engine.Run(3f);
			Assert.AreEqual(1, calls);
			Assert.IsTrue(received.TuringTestFailed);
			Assert.IsFalse(detector.gameObject.activeSelf);
		}
		finally
		{
			listener.Stop();
		}
	}
}
