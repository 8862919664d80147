using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using EVTELIX.Extensions;

namespace EVTELIX.Network.Thrift
{
	/// <summary>
	/// Base context for all services.
	/// </summary>
	public abstract class Context
	{
		private int sessionSequence;
		private byte[] sessionId;
		private byte[] channelSecret;

		protected Context()
		{
		}

		/// <summary>
		/// Client public key
		/// </summary>
		public byte[] PublicKey { get; set; }

		/// <summary>
		/// Since when is the current session valid.
		/// </summary>
		public virtual DateTime? TimeSessionCreated { get; set; }

		/// <summary>
		/// Since when is the last command with this session was requested.
		/// </summary>
		public virtual DateTime? TimeSessionLastUsed { get; set; }

		/// <summary>
		/// Maximum seconds before session will be expired.
		/// </summary>
		public virtual int SessionMaxLifeTimeInSeconds
		{
			// 30 * 60 = 1800 seconds. Overrides may change this.
			get { return 30 * 60; }
		}

		/// <summary>
		/// Maximum time between to commands with this session is allowed.
		/// </summary>
		public virtual int SessionExpirationTimeInSeconds
		{
			get { return 30 * 60; }
		}

		/// <summary>
		///     Client and server MAC keys are derived from this secret.
		/// </summary>
		public virtual byte[] ChannelSecret
		{
			get
			{
				return channelSecret;
			}
			set
			{
				// Every assignment rebuilds both MACs from the new value. Null drops them.
				channelSecret = value;
				InitChannelSecret();
			}
		}

		public virtual byte[] SessionId
		{
			get
			{
				return sessionId;
			}
			set
			{
				// A non-null id stamps both times with the current time but keeps the sequence.
				// Null resets the sequence to 0 and clears both times.
				sessionId = value;
				if (sessionId != null)
				{
					TimeSessionLastUsed = TimeSessionCreated = DateTime.Now;
				}
				else
				{
					sessionSequence = 0;

					TimeSessionLastUsed = TimeSessionCreated = null;
				}
			}
		}

		public bool ContainsSession
		{
			get
			{
				// An empty array counts as no session, just like null.
				return SessionId != null && SessionId.Length > 0 && ChannelSecret != null && ChannelSecret.Length > 0;
			}
		}


		/// <summary>
		///     Sequence number for signed messages.
		/// </summary>
		protected int SessionSequence
		{
			get { return sessionSequence; } set { sessionSequence = value; }
		}

		/// <summary>
		///     The channel MAC seed for client.
		/// </summary>
		internal HMACMD5 ClientMac { get; set; }

		/// <summary>
		///     The channel MAC seed for server.
		/// </summary>
		internal HMACMD5 ServerMac { get; set; }

		/// <summary>
		///     Atomic increment of the sequence number.
		/// </summary>
		public virtual int SequenceIncrementAndGet()
		{
			// Concurrent callers each get a distinct number. The first call after a reset returns
			// 1, and past int.MaxValue it wraps to int.MinValue.
			return Interlocked.Increment(ref sessionSequence);
		}

		/// <summary>
		///     Updates last session usage.
		/// </summary>
		public void UpdateSessionTime()
		{
			// Without a session this does nothing, so it never sets times on a cleared context.
			if (ContainsSession)
			{
				TimeSessionLastUsed = DateTime.Now;
			}
		}

		/// <summary>
		///     Checks if session is still valid.
		/// </summary>
		public bool SessionValid()
		{
			if (!ContainsSession || !TimeSessionCreated.HasValue || !TimeSessionLastUsed.HasValue)
			{
				return false;
			}
			// Math.Abs also rejects a timestamp ahead of the clock. At the default 1800 seconds,
			// 1800 still passes and 1801 fails.
			TimeSpan diff = TimeSessionCreated.Value.Subtract(DateTime.Now);
			if (Math.Abs(diff.TotalSeconds) > SessionMaxLifeTimeInSeconds)
			{
				return false;
			}
			diff = TimeSessionLastUsed.Value.Subtract(DateTime.Now);
			if (Math.Abs(diff.TotalSeconds) > SessionExpirationTimeInSeconds)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		///     Resets all session data.
		/// </summary>
		public void Clear()
		{
			// Clearing the id resets the sequence and times, and clearing the secret then drops
			// both MACs.
			SessionId = null;
			ChannelSecret = null;
		}

		/// <summary>
		///     Sets server and client MACs based on <tt>channelSecret</tt>
		/// </summary>
		protected void InitChannelSecret()
		{
			if (ChannelSecret != null) {
				// The secret is split at offset 16. The first 16 bytes key the server MAC and the
				// next 16 key the client MAC.
				ServerMac = new HMACMD5(ChannelSecret.SubArray(0, 16));
				ServerMac.Initialize();

				ClientMac = new HMACMD5(ChannelSecret.SubArray(16, 16));
				ClientMac.Initialize();
			} else {
				ServerMac = null;
				ClientMac = null;
			}
		}
	}
}
