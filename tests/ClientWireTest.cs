/*
 * Runs a loopback server thread that reads what the client writes with the binary Thrift protocol
 * and answers from a script, then checks both sides. The server takes exactly two connections: the
 * first gets a true flag and a response, the second a false flag and a ResponseFailure. The fields
 * operation and received are written by the server thread and read by the test after each Send.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// A server call as the client sends it: the operation's name, a sequence number and the request go out
/// in binary Thrift to a local server; a success flag and the response, or a failure with the
/// server's error, come back.
/// </summary>
[TestFixture]
public class ClientWireTest
{
	[Test]
	public void RequestGoesOutAndResponseOrFailureComesBack()
	{
		// Port 0 lets the system pick a free port, which the client later reads back from
		// LocalEndpoint.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		string operation = null;
		CareerRaceStartRequest received = null;
		var server = new Thread(() =>
		{
			for (int call = 0; call < 2; call++)
			{
				using (TcpClient socket = listener.AcceptTcpClient())
				{
					var stream = socket.GetStream();
					var protocol = new TBinaryProtocol(new TStreamTransport(stream, stream));
					operation = protocol.ReadString();
					// The int after the operation name is read and discarded; the reply does not
					// echo it.
					protocol.ReadI32();
					received = new CareerRaceStartRequest();
					received.Read(protocol);
					// The flag tells the client which struct follows: true on the first call,
					// false on the second.
					protocol.WriteBool(call == 0);
					if (call == 0)
						new CareerRaceStartResponse { RepairCost = 150, MaintenanceCost = 40 }.Write(protocol);
					else
						new ResponseFailure { Error = ResponseError.SYNCHRONIZATION_LOST }.Write(protocol);
					protocol.Transport.Flush();
				}
			}
		});
		// A background thread cannot keep the test process alive if a second connection never
		// arrives.
		server.IsBackground = true;
		server.Start();
		try
		{
			var client = new EVTELIX.Network.Client { Host = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port };
			var request = new CareerRaceStartRequest { PlayerCarId = 42, ProfileVersion = 7 };
			CareerRaceStartResponse response = null;
			// The asserts that follow expect the callback to have run by the time Send returns.
			client.Send<CareerRaceStartRequest, CareerRaceStartResponse>(Operation.CAREER_RACE_START, request, r => response = r, (Action<Exception>)(e => Assert.Fail(e.ToString())));
			Assert.AreEqual(Operation.CAREER_RACE_START.ToString(), operation);
			Assert.AreEqual(request, received);
			Assert.AreEqual(150, response.RepairCost);
			Assert.AreEqual(40, response.MaintenanceCost);

			Exception failure = null;
			client.Send<CareerRaceStartRequest, CareerRaceStartResponse>(Operation.CAREER_RACE_START, request, r => Assert.Fail("no response"), (Action<Exception>)(e => failure = e));
			// The failure reaches the client as a ClientServerException carrying the server's
			// error code.
			Assert.AreEqual(ResponseError.SYNCHRONIZATION_LOST, ((ClientServerException)failure).Error);
		}
		finally
		{
			// Stopping the listener closes its socket even when an assert fails.
			listener.Stop();
		}
	}
}
