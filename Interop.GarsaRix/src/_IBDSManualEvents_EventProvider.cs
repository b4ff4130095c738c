/*
 * Connects managed handlers to the manual device's COM events through a connection point, which is
 * found on the first add. Each add advises a new sink helper holding one delegate and its cookie.
 * Each remove unadvises the first sink holding an equal delegate, and when the last sink goes the
 * connection point is released until the next add. Locking on the provider instance serializes
 * every access to the list and the connection point.
 */
namespace GarsaRix
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed partial class _IBDSManualEvents_EventProvider : _IBDSManualEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and kept after release, so Init can run again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one entry per subscription to either event, and is null while no connection point
		/// is held.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			// The Guid built from these bytes is the interface id passed to FindConnectionPoint.
			Guid tmp = new Guid(new byte[] { 0xAE, 0xDD, 0x1F, 0xB5, 0x4E, 0x33, 0x78, 0x48, 0x90, 0x24, 0x13, 0x44, 0x1C, 0xA8, 0x95, 0x4C });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event _IBDSManualEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError
		{
			add
			{
				_IBDSManualEvents_SinkHelper pEventSink;
				int iCookie;
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					// A fresh sink is made for each add, so adding the same delegate twice advises
					// two sinks, and both stay until two removes.
					pEventSink = new _IBDSManualEvents_SinkHelper();
					iCookie = 0;
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					// The cookie is kept so that remove or release can unadvise exactly this sink.
					pEventSink.m_dwCookie = iCookie;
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
						for (int i = 0; i < iCount; i++)
						{
							_IBDSManualEvents_SinkHelper pCurSinkHelper;
							pCurSinkHelper = ((_IBDSManualEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Only a sink whose error delegate equals value matches; sinks created
							// by the other event's add never have this field assigned by that add.
							if ((pCurSinkHelper.m_OnQUAVABEXErrorDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnQUAVABEXErrorDelegate, value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
								// iCount was taken before RemoveAt, so 1 means the list is now
								// empty; with two sinks, removing one leaves the connection point
								// held.
								if ((iCount == 1))
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// Stopping here avoids reading past the shortened list and limits
								// each remove to one sink.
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
		/// Uses the same add and remove logic as the error event, but on the manual delegate field.
		/// </summary>
		public event _IBDSManualEvents_OnManualEventHandler OnManual
		{
			add
			{
				_IBDSManualEvents_SinkHelper pEventSink;
				int iCookie;
				try
				{
					System.Threading.Monitor.Enter(this);
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSManualEvents_SinkHelper();
					iCookie = 0;
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					pEventSink.m_dwCookie = iCookie;
					pEventSink.m_OnManualDelegate = value;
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
							_IBDSManualEvents_SinkHelper pCurSinkHelper;
							pCurSinkHelper = ((_IBDSManualEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							if ((pCurSinkHelper.m_OnManualDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnManualDelegate, value))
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
		/// Only stores the container, and nothing connects until the first handler is added; a pCPC
		/// that does not implement IConnectionPointContainer fails the cast here.
		/// </summary>
		public _IBDSManualEvents_EventProvider(object pCPC)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pCPC));
		}

		~_IBDSManualEvents_EventProvider()
		{
			ReleaseConnectionPoint();
		}

		public void Dispose()
		{
			ReleaseConnectionPoint();
			System.GC.SuppressFinalize(this);
		}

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
						foreach (_IBDSManualEvents_SinkHelper pCurSinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					}
					catch (System.Exception)
					{
					}
					// These are cleared even when unadvising or releasing threw, so the provider
					// returns to its unconnected state.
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
