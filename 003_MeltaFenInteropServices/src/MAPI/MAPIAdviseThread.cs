/*
 * Runs queued advise-sink callbacks in order on one worker thread, which the first Add creates
 * while the queue is running. Add wraps each event in a handler and wakes the worker. Wait hands
 * out handlers under the shared lock and returns null once the queue is empty and running is
 * false, and that ends ThreadMain. Quit stops new work, Shutdown also joins the worker, and the
 * shared GlobalThread refuses both.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace MeltaFen.InteropServices.MAPI
{
	public class MAPIAdviseThread
	{
		private readonly object sync = new object();
		private readonly Queue<InvokeHandler> invokers = new Queue<InvokeHandler>();

		private Thread thread;
		private bool running = true;

		public MAPIAdviseThread()
		{
		}

		public void Quit(bool clear)
		{
			if (this == globalThread)
			{
				throw GetGlobalException();
			}

			lock (sync)
			{
				// Without clear, handlers already queued still run, because Wait drains the queue
				// before it checks running.
				if (clear)
				{
					invokers.Clear();
				}

				this.running = false;
				Monitor.PulseAll(sync);
			}
		}

		public void Shutdown(bool clear)
		{
			Quit(clear);

			if (thread != null)
			{
				thread.Join();
			}
		}

		public static MAPIAdviseThread GlobalThread
		{
			get { return globalThread; }
		}

		private static Exception GetGlobalException()
		{
			return new InvalidOperationException("This operation is not valid on the global advise thread.");
		}

		private InvokeHandler Wait()
		{
			lock (sync)
			{
				while(true)
				{
					if (invokers.Count > 0)
					{
						return invokers.Dequeue();
					}

					if (!running)
					{
						return null;
					}

					// The worker is background only while idle, so an idle worker doesn't keep the
					// process alive but one running a handler does.
					thread.IsBackground = true;
					Monitor.Wait(sync);
					thread.IsBackground = false;
				}
			}
		}

		private void ThreadMain()
		{
			while (true)
			{
				InvokeHandler handler = Wait();

				if (handler == null)
				{
					break;
				}

				handler();
			}
		}

		internal void Add(MAPIAdviseSink sink, MAPIEventArgs e)
		{
			InvokeHandler handler = null;

			lock (sync)
			{
				// After Quit, new events are dropped without error.
				if (running)
				{
					if (handler == null)
					{
						handler = () => sink.ProcessEvent(e);
					}

					invokers.Enqueue(handler);

					if (thread != null)
					{
						Monitor.PulseAll(sync);
					}
					else
					{
						thread = new Thread(ThreadMain);
						thread.Start();
					}
				}
			}
		}

		private static readonly MAPIAdviseThread globalThread = new MAPIAdviseThread();

		private delegate void InvokeHandler();
	}
}
