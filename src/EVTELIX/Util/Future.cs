using System;
using System.Threading;

namespace EVTELIX.Util
{
	/// <summary>
	/// A value computed on a worker thread. The caller polls IsDone (each frame) and then takes
	/// the value with Get, which rethrows what the computation threw.
	/// </summary>
	public class Future<T>
	{
		private readonly ManualResetEvent done = new ManualResetEvent(false);
		private T value;
		private Exception error;

		public Future(Func<T> compute)
		{
			ThreadPool.QueueUserWorkItem(unused =>
			{
				try
				{
					value = compute();
				}
				catch (Exception e)
				{
					error = e;
				}
				finally
				{
					done.Set();
				}
			});
		}

		public bool IsDone
		{
			get { return done.WaitOne(0); }
		}

		/// <summary>
		/// The computed value; waits for it when it is not there yet.
		/// </summary>
		public T Get()
		{
			done.WaitOne();
			if (error != null)
				throw new Exception("Future computation failed", error);
			return value;
		}
	}
}
