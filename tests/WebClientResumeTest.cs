using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using NUnit.Framework;

/// <summary>
/// A partial file is completed from where it stops, by a range request to a local server;
/// a file already whole (the server answers 416) is fetched again from the start.
/// </summary>
[TestFixture]
public class WebClientResumeTest
{
	[Test]
	public void PartialFileIsResumedAndWholeFileRefetched()
	{
		// The value i*7 wraps at 256, so neighbouring offsets differ: byte 1 is 7, byte 37 is 3.
		byte[] content = Enumerable.Range(0, 100000).Select(i => (byte)(i * 7)).ToArray();
		// A random port from 18000 to 19999, so parallel runs seldom collide.
		int port = 18000 + new Random().Next(2000);
		string url = "http://127.0.0.1:" + port + "/asset.bin";
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		var ranges = new System.Collections.Generic.List<long>();
		var server = new Thread(() =>
		{
			// Stopping the listener makes GetContext throw, which ends this loop and the thread.
			try
			{
				for (;;)
				{
					HttpListenerContext context = listener.GetContext();
					string range = context.Request.Headers["Range"];
					// A Range header of bytes=30000- gives 30000: the first six characters are
					// dropped and the dash trimmed.
					long from = range == null ? 0 : long.Parse(range.Substring(6).TrimEnd('-'));
					lock (ranges) ranges.Add(from);
					// A start at or past the end gets 416, as the already whole file does.
					if (from >= content.Length)
					{
						context.Response.StatusCode = 416;
						context.Response.Close();
						continue;
					}
					// Without a Range the full body goes out with the default status 200.
					if (range != null)
					{
						context.Response.StatusCode = 206;
						context.Response.AddHeader("Content-Range", "bytes " + from + "-" + (content.Length - 1) + "/" + content.Length);
					}
					context.Response.ContentLength64 = content.Length - from;
					context.Response.OutputStream.Write(content, (int)from, (int)(content.Length - from));
					context.Response.Close();
				}
			}
			catch (Exception)
			{
			}
		});
		// A background thread does not keep the test process alive.
		server.IsBackground = true;
		server.Start();
		string path = Path.Combine(Path.GetTempPath(), "download-" + Guid.NewGuid());
		try
		{
			// The first 30000 bytes stand for the partial file.
			File.WriteAllBytes(path, content.Take(30000).ToArray());
			long last = 0;
			long size = new EVTELIX.Network.WebClient().DownloadFile(url, path, p => last = p.TotalSize);
			Assert.AreEqual(content.Length, size);
			Assert.AreEqual(content.Length, last);
			CollectionAssert.AreEqual(content, File.ReadAllBytes(path));

			// The file is now whole: the request from 100000 gets 416 and the client fetches again
			// from 0.
			size = new EVTELIX.Network.WebClient().DownloadFile(url, path, null);
			Assert.AreEqual(content.Length, size);
			CollectionAssert.AreEqual(content, File.ReadAllBytes(path));
			// Requests in order: the resume at 30000, the start at the full length, then from 0.
			CollectionAssert.AreEqual(new long[] { 30000, content.Length, 0 }, ranges);
		}
		finally
		{
			listener.Stop();
			File.Delete(path);
		}
	}
}
