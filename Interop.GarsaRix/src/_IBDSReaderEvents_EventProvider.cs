/*
 * Connects .NET event handlers to the COM connection-point events of the object passed to the
 * constructor. Each add creates a new sink helper, advises it on the connection point and keeps
 * it, with its cookie, in one list that serves both events. Each remove finds the first sink
 * holding an equal delegate, unadvises it and drops it. The connection point is looked up by Init
 * on the first add and released when the last sink is removed, on Dispose or in the finalizer. All
 * of these paths lock on the provider instance, so the list and the connection point change on one
 * thread at a time.
 */
namespace GarsaRix
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed partial class _IBDSReaderEvents_EventProvider : _IBDSReaderEvents_Event, IDisposable
	{
		/// <summary>
		/// Kept for the provider's whole life, so Init can look up the connection point again after
		/// it has been released.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Advised sinks of both events, in the order they were added; null whenever
		/// m_ConnectionPoint is null, which is why remove checks it before searching.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add, and again after the last sink goes or the provider is
		/// released; add takes that null as its cue to call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Asks the container for the connection point of the interface whose IID the byte array
		/// holds, then starts an empty sink list.
		/// </summary>
		private void Init()
		{
			Guid tmp = new Guid(new byte[] { 0x7a, 0x11, 0x58, 0x61, 0x00, 0x9f, 0xa3, 0x4a, 0x85, 0x11, 0x9d, 0x50, 0x92, 0x1a, 0xb6, 0xed });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event _IBDSReaderEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError
		{
			add
			{
				_IBDSReaderEvents_SinkHelper pEventSink;
				int iCookie;
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSReaderEvents_SinkHelper();
					iCookie = 0;
					// Advise returns the cookie that identifies this sink; it is stored so remove
					// and ReleaseConnectionPoint can unadvise exactly this sink.
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					pEventSink.m_dwCookie = iCookie;
					// A sink carries one delegate, so adding the same handler twice makes two
					// sinks, two advises and two cookies.
					pEventSink.m_OnQUAVABEXErrorDelegate = value;
					m_aEventSinkHelpers.Add(pEventSink);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}

			remove
			{
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((m_aEventSinkHelpers != null))
					{
						int iCount;
						iCount = m_aEventSinkHelpers.Count;
						// Only the first matching sink is removed; break leaves the loop before
						// the shortened list is indexed with the old iCount.
						for (int i = 0; i < iCount; i++)
						{
							_IBDSReaderEvents_SinkHelper pCurSinkHelper;
							pCurSinkHelper = ((_IBDSReaderEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if ((pCurSinkHelper.m_OnQUAVABEXErrorDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnQUAVABEXErrorDelegate, value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
								// iCount is the count before RemoveAt, so 1 means the list is now
								// empty: the connection point is released and both fields return
								// to null for the next add's Init. With two sinks, one of each
								// event, removing one sees iCount 2 and keeps the connection.
								if ((iCount == 1))
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same scheme as OnQUAVABEXError, but the sink's OnReader delegate is the one set; both
		/// events share the list and the connection point.
		/// </summary>
		public event _IBDSReaderEvents_OnReaderEventHandler OnReader
		{
			add
			{
				_IBDSReaderEvents_SinkHelper pEventSink;
				int iCookie;
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSReaderEvents_SinkHelper();
					iCookie = 0;
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					pEventSink.m_dwCookie = iCookie;
					pEventSink.m_OnReaderDelegate = value;
					m_aEventSinkHelpers.Add(pEventSink);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}

			remove
			{
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((m_aEventSinkHelpers != null))
					{
						int iCount;
						iCount = m_aEventSinkHelpers.Count;
						for (int i = 0; i < iCount; i++)
						{
							_IBDSReaderEvents_SinkHelper pCurSinkHelper;
							pCurSinkHelper = ((_IBDSReaderEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if ((pCurSinkHelper.m_OnReaderDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnReaderDelegate, value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
								if ((iCount == 1))
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The argument must implement IConnectionPointContainer or this cast throws; nothing is
		/// advised until the first add.
		/// </summary>
		public _IBDSReaderEvents_EventProvider(object pCPC)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pCPC));
		}

		/// <summary>
		/// Runs only when Dispose was not called, since Dispose suppresses finalization.
		/// </summary>
		~_IBDSReaderEvents_EventProvider()
		{
			ReleaseConnectionPoint();
		}

		public void Dispose()
		{
			ReleaseConnectionPoint();
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// After the first call m_ConnectionPoint is null, so later calls from Dispose or the
		/// finalizer do nothing.
		/// </summary>
		private void ReleaseConnectionPoint()
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				// Unadvises every sink and releases the connection point; a later add runs Init
				// again. The finalizer must not throw, so errors from the COM side are dropped.
				if ((m_ConnectionPoint != null))
				{
					try
					{
						foreach (_IBDSReaderEvents_SinkHelper pCurSinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					}
					catch (System.Exception)
					{
					}
					// The fields are cleared even when Unadvise or the release threw, so the next
					// add starts over with Init.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
