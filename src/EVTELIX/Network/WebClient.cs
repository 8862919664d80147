using System;
using System.IO;
using System.Net;

namespace EVTELIX.Network
{

/// <summary>
/// Downloads one URL to a file, resuming from the file's current length; Stop() makes an
/// in-progress download return -1 and cannot be undone on this instance.
/// </summary>
public class WebClient
{
	const int BufferSize = 8192;
	// should fit into heap in any case
	const int DownloadCacheSize = 65536; 
	// how often to report progress - at 40KB/sec speed it will be 0.8 sec
	const int DownloadProgressSize = 32768; 
	const int DefaultConnectionTimeoutInMillis = 30000;
	const int DefaultReadWriteTimeoutInMillis = 60000;
	/// <summary>
	/// Shared sentinel so DownloadFile can tell a range failure by reference and restart from zero.
	/// </summary>
	static readonly Exception RangeNotSatisfiable = new Exception("RangeNotSatisfiable");
	volatile bool running = true;

	public WebClient()
	{
		ConnectionTimeoutInMillis = DefaultConnectionTimeoutInMillis;
		ReadWriteTimeoutInMillis = DefaultReadWriteTimeoutInMillis;
	}

	/// <summary>
	/// Gets or sets the connection timeout in milliseconds. Defaults to 30000 millis (30 sec).
	/// </summary>
	/// <value>
	/// The connection timeout in millis.
	/// </value>
	public int ConnectionTimeoutInMillis { get; set; }

	/// <summary>
	/// Gets or sets the read write timeout in milliseconds. Defaults to 60000 millis (60 sec).
	/// </summary>
	/// <value>
	/// The read write timeout in millis.
	/// </value>
	public int ReadWriteTimeoutInMillis { get; set; }

	/// <summary>
	/// Gets or sets the retry count.
	/// </summary>
	/// <value>
	/// The retry count.
	/// </value>
	public int RetryCount { get; set; }

	/// <summary>
	/// Gets or sets the retry wait in milliseconds.
	/// </summary>
	/// <value>
	/// The retry wait in millis.
	/// </value>
	public int RetryWaitInMillis { get; set; }

	public class DownloadProgress
	{
		public long DownloadedSize  { get; set;} 
		public long TotalSize  { get; set;}
	}

	/// <param name="url">The URL to download file from</param>
	/// <param name="downloadPath">The full qualified path to write downloaded data to</param>
	/// <param name="progress">The callback to report progress to</param>
	/// <returns>The total size in bytes downloaded</returns>
	public long DownloadFile(string url, string downloadPath, Action<DownloadProgress> progress)
	{
		var downloadedSize = 0L;
		var fileInfo = new FileInfo(downloadPath);
		if (fileInfo.Exists) {
			// trying to resume download
			downloadedSize = fileInfo.Length;
		}
		// loop to request the whole file again if caught Range Not Satisfiable
		for (;;) {
			try {
				UnityEngine.Debug.Log(string.Format("WebClient: Downloading {0} to {1} [{2}]", url, downloadPath, downloadedSize));
				var request = (HttpWebRequest) WebRequest.Create(url);
				request.Method = "GET";
				request.Timeout = ConnectionTimeoutInMillis;
				request.ReadWriteTimeout = ReadWriteTimeoutInMillis;
				request.AllowAutoRedirect = true;
				if (downloadedSize > 0) {
					// The int cast limits resume offsets to int.MaxValue; a larger partial file
					// would send a wrong range.
					request.AddRange((int) downloadedSize );
				}
				return ProcessWebRequest(url, request, downloadedSize, downloadPath, progress);
			}
			catch(Exception ex) {
				var webException = ex as WebException;
				var errorResponse = webException != null ? webException.Response as HttpWebResponse : null;
				// Only a resumed request restarts; a range error on a fresh download is rethrown,
				// so the loop cannot spin forever on it.
				if (ex == RangeNotSatisfiable || (downloadedSize > 0 && errorResponse != null && errorResponse.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)) {
					// If resuming caused Range Not Satisfiable, the common case is that
					// file had been already completely downloaded. We start from zero try to re-download
					// everything again
					downloadedSize = 0;
					continue;
				}
				// Every other failure goes to the caller; RetryCount and RetryWaitInMillis are not
				// read here.
				throw;
			}
		}
	}

	long ProcessWebRequest(string url, HttpWebRequest request, long downloadedSize, string downloadPath, Action<DownloadProgress> progress)
	{
		using(var response = (HttpWebResponse) request.GetResponse()) {
			if (response.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable) {
				UnityEngine.Debug.Log(string.Format("WebClient: RequestedRangeNotSatisfiable for [{0}]: {1}", downloadedSize, url));
				throw RangeNotSatisfiable;
			}
			if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.PartialContent) {
				throw new WebException("Unexpected status code: " + response.StatusCode);
			}
			// handle case if server does not support Content-Range
			if (downloadedSize > 0 && !ObjectExtensions.Contains(response.Headers.AllKeys, "Content-Range")) {
				UnityEngine.Debug.Log(string.Format("WebClient: Content-Range not supported for [{0}]: {1}", downloadedSize, url));
				downloadedSize = 0;
			}
			// handle case if server does not report content length
			var totalSize = 0L;
			// ContentLength is -1 when unknown; totalSize then stays 0, which suppresses all
			// progress reports.
			if (response.ContentLength > 0) {
				// For example, 1000 bytes on disk plus a 4000 byte partial body gives a total of
				// 5000.
				totalSize += downloadedSize + response.ContentLength;
			}
			using(var responseStream = response.GetResponseStream()) {
				return ReadStream(responseStream, downloadedSize, totalSize, downloadPath, progress);
			}
		}
	}

	/// <summary>
	/// Returns the final file length, or -1 if stopped; a stop can leave up to one cache of read
	/// data unwritten.
	/// </summary>
	long ReadStream(Stream stream, long downloadedSize, long totalSize, string downloadPath, Action<DownloadProgress> progress)
	{
		using(var downloadCache = new MemoryStream(DownloadCacheSize)) {
			var buffer = new byte[BufferSize];

			// how many bytes if total downloaded, for progress callback
			var bytesProgress = 0;
			// how many bytes in current cache
			var bytesInCache = 0;

			for (;;) {
				// Stop() is checked after each read; a read in progress finishes first.
				var bytesRead = stream.Read(buffer, 0, buffer.Length);

				if (!running) {
					return -1;
				}

				// stream ended
				if (bytesRead == 0 || DownloadCacheSize < bytesInCache + bytesRead) {
					// note that cache must be flushed even if last chunk is empty
					WriteCacheToFile(downloadPath, downloadedSize, downloadCache, bytesInCache);
					// downloadedSize is the file offset for the next flush, so it must advance
					// before the cache is reused.
					downloadedSize += bytesInCache;
					if (bytesRead == 0) {
						ReportDownloadProgress(progress, downloadedSize, totalSize);
						return downloadedSize;
					}
					// reset cache position, clear cache
					downloadCache.Seek(0, SeekOrigin.Begin);
					bytesInCache = 0;
				}

				// write bytes to cache to reduce the number of file writes
				downloadCache.Write(buffer, 0, bytesRead);
				bytesInCache += bytesRead;
				bytesProgress += bytesRead;
				// trigger progress report callbacks
				if (bytesProgress >= DownloadProgressSize) {
					// Reports bytes on disk plus bytes still cached, so progress includes
					// unflushed data.
					ReportDownloadProgress(progress,  downloadedSize + bytesInCache, totalSize);
					bytesProgress = 0;
				}
			}
		}
	}

	/// <summary>
	/// Each flush reopens the file, cuts it to skipSize and appends, so anything past skipSize from
	/// an earlier attempt is discarded.
	/// </summary>
	static void WriteCacheToFile(string downloadPath, long skipSize, MemoryStream downloadCache, int cachedSize)
	{
		// Open file for writing, create it if missing
		using(var fs = File.Open(downloadPath, FileMode.OpenOrCreate)) {
			var buffer = new byte[cachedSize];
			downloadCache.Seek(0, SeekOrigin.Begin);
			downloadCache.Read(buffer, 0, cachedSize);

			// truncate file if needed (as we completely ignore chunks that downloaded before)
			fs.SetLength(skipSize);
			fs.Seek(skipSize, SeekOrigin.Begin);
			fs.Write(buffer, 0, cachedSize);
		}
	}

	static void ReportDownloadProgress(Action<DownloadProgress> progress, long downloadedSize, long totalSize)
	{
		if (progress == null)
			return; 
		// No report is made when the total is unknown, as a fraction could not be formed.
		if (totalSize <= 0) return;
		progress(new DownloadProgress {
			DownloadedSize = downloadedSize,
			TotalSize = totalSize
		});
	}

	public void Stop()
	{
		this.running = false;
	}
}

}
