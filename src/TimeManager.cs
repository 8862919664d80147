/*
 * Keeps a clock corrected against an NTP server. TimeManager starts a background request through a
 * Future on resume and from the per-frame update, then polls it each frame and stores the result
 * as an NtpTime. Until a request succeeds, Time returns the local UTC clock. Initial attempts
 * repeat every 30 seconds up to a limit, and after that a resync happens every 30 minutes.
 */
using System;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Pairs a network time with the local tick count at which it was taken. Now adds the local time
/// elapsed since then, e.g. network 12:00:05 taken at local 12:00:00 reads 12:00:15 ten local
/// seconds later.
/// </summary>
public class NtpTime {
	private readonly long referenceTicks;
	private readonly DateTime networkTime;

	internal NtpTime(DateTime networkTime, long referenceTicks) {
		this.networkTime = networkTime;
		this.referenceTicks = referenceTicks;
	}

	public long ReferenceTicks {
		get { return referenceTicks; }
	}

	public DateTime Now {
		get {
			return networkTime.AddTicks(DateTime.UtcNow.Ticks).AddTicks(-referenceTicks);
		}
	}
}

public class TimeManager : IDisposable {
    [Inject] private ApplicationEventDispatcher appEventDispatcher;

	/// <summary>
	/// Byte offsets of the receive, transmit and originate timestamps in the 48-byte NTP packet.
	/// </summary>
	private const int RECEIVE_TIME_OFFSET = 32;
	private const int TRANSMIT_TIME_OFFSET = 40;
	private const int ORIGINATE_TIME_OFFSET = 24;
	private const float RESYNC_THRESHOLD_IN_SECONDS = 1800;
    private const float INITIAL_SYNC_THRESHOLD_IN_SECONDS = 30;
    private const long OFFSET_1900_TO_1970 = 2208988800L;
   
   	/// <summary>
   	/// Starts at the threshold, so the first OnUpdate call already triggers a sync.
   	/// </summary>
   	private float timeUpdate = INITIAL_SYNC_THRESHOLD_IN_SECONDS;
    private NtpTime ntpTime;
	private EVTELIX.Util.Future<NtpTime> future;

    /// <summary>
    /// The check uses &lt;= 10, so up to 11 initial attempts run at 30-second spacing.
    /// </summary>
    private int initialSyncTry = 0;

    /// <summary>
    /// The time service asked; a start may point it elsewhere.
    /// </summary>
    public static string NtpHost = "pool.ntp.org";

	public DateTime Time {
		get {
            return ntpTime != null ? ntpTime.Now : DateTime.UtcNow;
        }
	}

    private void PostConstruct() {
        appEventDispatcher.OnResume += SyncTime;
        appEventDispatcher.OnUpdate += OnUpdate;
    }

    public void Dispose() {
        appEventDispatcher.OnResume -= SyncTime;
        appEventDispatcher.OnUpdate -= OnUpdate;
    }

    /// <summary>
    /// Skips when the last sync finished less than 60 seconds ago, and never starts a second
    /// request while one is pending.
    /// </summary>
    private void SyncTime() {
        if (ntpTime != null) {
            if (ntpTime.ReferenceTicks > (DateTime.UtcNow.AddSeconds(-60)).Ticks) {
                return;
            }
        }
        if (future == null) {
            future = new EVTELIX.Util.Future<NtpTime>(GetNetworkTime);
        }
    }

    /// <summary>
    /// If Get throws, the exception is swallowed and the previous ntpTime is kept. The finally
    /// block clears the future and resets the timer, so the next attempt waits a full interval.
    /// </summary>
    private void UpdateTime() {
        try {
            ntpTime = future.Get();

            if (ntpTime != null && UnityEngine.Debug.isDebugBuild) {
                DateTime localTime = DateTime.UtcNow;
                DateTime remoteTime = ntpTime.Now; 
                Log.ReleaseInfoFormat("Time synchronized local = {0} remote = {1} difference = {2}", 
                                   localTime, remoteTime, (remoteTime - localTime));
            }
        } catch (Exception) {
        } finally {
            future = null;
            timeUpdate = 0;
        }
    }
	
    private void OnUpdate(float dt) {
        if (future != null) {
            if (future.IsDone) {
                UpdateTime();
            }
        } else {
            timeUpdate += dt;
            // Without a result and with attempts left, the 30-second interval applies; otherwise
            // only the 30-minute resync does.
            if (ntpTime == null && initialSyncTry <= 10 && timeUpdate >= INITIAL_SYNC_THRESHOLD_IN_SECONDS) {
                SyncTime();
                timeUpdate = 0;
                initialSyncTry++;
            } else if (timeUpdate >= RESYNC_THRESHOLD_IN_SECONDS) {
                SyncTime();
                timeUpdate = 0;
            }
        }
    }

    private byte[] CreateTimeRequest() {
        DateTime now = DateTime.UtcNow;

        byte[] request = new byte[48];
        // Leap indicator 0, NTP version 4, mode 3 (client).
        request[0] = (0 << 6) | (4 << 3) | 3;
        // The client's send time, which the server echoes back in the originate field.
        WriteTimestamp(request, TRANSMIT_TIME_OFFSET, DateUtils.ToUnixTimestampMilliseconds(now));

        return request;
    }
    
    private NtpTime ReadTimeResponse(byte[] buf) {
        DateTime end = DateTime.UtcNow;

        long start = ReadTimestamp(buf, ORIGINATE_TIME_OFFSET);
        long serv1 = ReadTimestamp(buf, RECEIVE_TIME_OFFSET);
        long serv2 = ReadTimestamp(buf, TRANSMIT_TIME_OFFSET);

        // Standard NTP offset ((T2 - T1) + (T3 - T4)) / 2 in milliseconds, e.g. T1=1000, T2=1600,
        // T3=1610, T4=1210 gives (600 + 400) / 2 = 500.
        long offset = ((serv1 - start) + (serv2 - DateUtils.ToUnixTimestampMilliseconds(end))) / 2;

        return new NtpTime(DateUtils.FromUnixTimestampMilliseconds(DateUtils.ToUnixTimestampMilliseconds(end) + offset), end.Ticks);
    }

    /// <summary>
    /// Blocking call made on the future. It picks a random address when DNS returns several, uses
    /// UDP port 123 with 10-second timeouts, and reads the reply into the request buffer. Failures
    /// propagate to UpdateTime.
    /// </summary>
    protected virtual NtpTime GetNetworkTime() {
        IPHostEntry hostEntry = Dns.GetHostEntry(NtpHost);
        IPAddress[] list = hostEntry.AddressList;
        var address = list.Length > 1 ? list[new Random().Next(0, list.Length)] : list[0];
        var ep = new IPEndPoint(address, 123);

        var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        socket.SendTimeout = 10000;
        socket.ReceiveTimeout = 10000;

        byte[] request = CreateTimeRequest();

        socket.Connect(ep);
        socket.Send(request);
        socket.Receive(request);

        NtpTime networkTime = ReadTimeResponse(request);

        socket.Close();

        return networkTime;
    }


    private static long Read32(byte[] buffer, int offset) {
        int p0 = buffer[offset+0];
        int p1 = buffer[offset+1];
        int p2 = buffer[offset+2];
        int p3 = buffer[offset+3];

        // Big-endian unsigned 32-bit read; p0 is widened to long first so a set top bit stays
        // positive.
        return ((long)(p0) << 24) + (p1 << 16) + (p2 << 8) + p3;
    }

    private static long ReadTimestamp(byte[] buffer, int offset) {
        long seconds = Read32(buffer, offset);
        long fraction = Read32(buffer, offset + 4);

        // An all-zero timestamp returns 0 instead of a large negative value after the epoch shift.
        if (seconds == 0 && fraction == 0) {
            return 0;
        }

        // Converts seconds since 1900 to milliseconds since 1970, and scales the 2^32-based
        // fraction to milliseconds, e.g. 0x80000000 becomes 500.
        return ((seconds - OFFSET_1900_TO_1970) * 1000) + (fraction * 1000 / 0x100000000L);
    }

    /// <summary>
    /// Inverse of ReadTimestamp: milliseconds since 1970 become big-endian seconds since 1900
    /// followed by a 2^32-scaled fraction.
    /// </summary>
    private static void WriteTimestamp(byte[] buffer, int offset, long time) {
        long seconds = time / 1000;
        long frac = time - seconds * 1000;

        seconds += OFFSET_1900_TO_1970;

        buffer[offset++] = unchecked((byte) ((seconds >> 24) & 0xff));
        buffer[offset++] = unchecked((byte) ((seconds >> 16) & 0xff));
        buffer[offset++] = unchecked((byte) ((seconds >> 8)  & 0xff));
        buffer[offset++] = unchecked((byte) ((seconds >> 0)  & 0xff));

        long val = frac * 0x100000000L / 1000;

        buffer[offset++] = unchecked((byte) ((val >> 24) & 0xff));
        buffer[offset++] = unchecked((byte) ((val >> 16) & 0xff));
        buffer[offset++] = unchecked((byte) ((val >> 8)  & 0xff));
        buffer[offset++] = unchecked((byte) (new Random().Next(0, 255) ));
    }
}
