/*
 * Connects .NET event handlers to the COM connection-point events of the object passed to the
 * constructor. Each add creates a sink helper, advises it and keeps it with its cookie in a single
 * list shared by OnQUAVABEXError and OnWasher. Each remove unadvises the first sink whose delegate
 * equals the handler. The connection point is found by Init on the first add and released once the
 * list empties, on Dispose or in the finalizer. Every path locks on the provider instance around
 * the list and the connection point.
 */
namespace GarsaRix
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed partial class _IBDSWasherEvents_EventProvider : _IBDSWasherEvents_Event, IDisposable
	{
		/// <summary>
		/// Held for the provider's lifetime, because Init asks it for the connection point again
		/// after every release.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sinks of both events in the order they were advised; null whenever the connection point
		/// is null, and remove checks for that.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null before the first add and after every release; add calls Init when it finds it null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for the IID held in the byte array and creates the empty
		/// sink list that add fills.
		/// </summary>
		private void Init()
		{
			Guid tmp = new Guid(new byte[] { 0x0B, 0x4F, 0x22, 0x8F, 0x87, 0x77, 0xC0, 0x49, 0x92, 0xCD, 0x67, 0xDB, 0x93, 0xF5, 0x64, 0x74 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event _IBDSWasherEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError
		{
			add
			{
				_IBDSWasherEvents_SinkHelper pEventSink;
				int iCookie;
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSWasherEvents_SinkHelper();
					iCookie = 0;
					// The returned cookie is the only handle for undoing this advise, so it is
					// kept on the sink.
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					pEventSink.m_dwCookie = iCookie;
					// One delegate per sink: the same handler added twice is advised twice and
					// needs two removes.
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
						// The loop stops at the first match, so the stale iCount bound is never
						// used on the shortened list.
						for (int i = 0; i < iCount; i++)
						{
							_IBDSWasherEvents_SinkHelper pCurSinkHelper;
							pCurSinkHelper = ((_IBDSWasherEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if ((pCurSinkHelper.m_OnQUAVABEXErrorDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnQUAVABEXErrorDelegate, value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
								// iCount was read before RemoveAt, so 1 means no sinks remain: the
								// connection point is released and both fields set to null, and
								// the next add runs Init again. With three sinks, removing one
								// sees iCount 3 and keeps the connection.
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
		/// Works like OnQUAVABEXError, only the sink's OnWasher delegate is set; sinks of both
		/// events share one list and one connection point.
		/// </summary>
		public event _IBDSWasherEvents_OnWasherEventHandler OnWasher
		{
			add
			{
				_IBDSWasherEvents_SinkHelper pEventSink;
				int iCookie;
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSWasherEvents_SinkHelper();
					iCookie = 0;
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					pEventSink.m_dwCookie = iCookie;
					pEventSink.m_OnWasherDelegate = value;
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
							_IBDSWasherEvents_SinkHelper pCurSinkHelper;
							pCurSinkHelper = ((_IBDSWasherEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if ((pCurSinkHelper.m_OnWasherDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnWasherDelegate, value))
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
		/// Throws at the cast if the argument is not an IConnectionPointContainer; no connection is
		/// made until an add.
		/// </summary>
		public _IBDSWasherEvents_EventProvider(object pCPC)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pCPC));
		}

		/// <summary>
		/// Reached only when Dispose was not called, since Dispose suppresses finalization.
		/// </summary>
		~_IBDSWasherEvents_EventProvider()
		{
			ReleaseConnectionPoint();
		}

		public void Dispose()
		{
			ReleaseConnectionPoint();
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Repeated calls find m_ConnectionPoint null and do nothing.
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
						foreach (_IBDSWasherEvents_SinkHelper pCurSinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					}
					catch (System.Exception)
					{
					}
					// Cleared even when the COM calls threw, so a later add starts again from
					// Init.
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
