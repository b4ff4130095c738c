namespace GarsaRix
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed partial class _IBDSWasherEvents_EventProvider : _IBDSWasherEvents_Event, IDisposable
	{
		/// <summary>
		/// Connects managed handlers to the washer event source. The container is kept so the
		/// connection point can be looked up again after the last removal has released it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per added handler, for either event type. It is null whenever no
		/// handler is subscribed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			Guid tmp = new Guid(new byte[] { 0x0B, 0x4F, 0x22, 0x8F, 0x87, 0x77, 0xC0, 0x49, 0x92, 0xCD, 0x67, 0xDB, 0x93, 0xF5, 0x64, 0x74 });
			// The GUID names the outgoing interface whose connection point this provider
			// subscribes to.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
			// Init runs only when the connection point is null, and the list is then also null, so
			// replacing the list loses no sinks.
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
					// One lock on this instance serializes add, remove and Init for both events, since
					// they share the list and the connection point.
					System.Threading.Monitor.Enter(this);
					// The connection point is looked up lazily: on the first add, and again after the
					// last removal released it.
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSWasherEvents_SinkHelper();
					iCookie = 0;
					// Each handler gets its own sink and its own Advise connection. If Advise throws,
					// the sink is never added to the list.
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					// The cookie is kept on the sink because Unadvise needs it to end this particular
					// connection.
					pEventSink.m_dwCookie = iCookie;
					pEventSink.m_OnQUAVABEXErrorDelegate = value;
					m_aEventSinkHelpers.Add((System.Object)(pEventSink));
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
					// Null before the first add or after the last removal, so removing a handler then
					// does nothing, as does removing an unknown handler.
					if ((m_aEventSinkHelpers != null))
					{
						int iCount;
						iCount = m_aEventSinkHelpers.Count;
						for (int i = 0; i < iCount; i++)
						{
							_IBDSWasherEvents_SinkHelper pCurSinkHelper;
							pCurSinkHelper = ((_IBDSWasherEvents_SinkHelper)(m_aEventSinkHelpers[i]));
							// Each sink carries only the delegate it was added with, so the null check
							// keeps a handler of the other event type from matching. Delegate Equals
							// compares target and method.
							if ((((pCurSinkHelper.m_OnQUAVABEXErrorDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnQUAVABEXErrorDelegate, value)) 
										== true))
							{
								// Only the first match is removed, so a handler added twice needs two
								// removals. The loop breaks right after RemoveAt, so the shifted
								// indexes are never read.
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
								// iCount was taken before RemoveAt, so 1 means the list is now empty.
								// Releasing and nulling both fields makes the next add run Init again.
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
					m_aEventSinkHelpers.Add((System.Object)(pEventSink));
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
							if ((((pCurSinkHelper.m_OnWasherDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnWasherDelegate, value)) 
										== true))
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

		public _IBDSWasherEvents_EventProvider(object pCPC)
		{
			// For a COM object this cast queries for IConnectionPointContainer and throws
			// InvalidCastException if it is not supported.
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pCPC));
		}

		~_IBDSWasherEvents_EventProvider()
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
						foreach (_IBDSWasherEvents_SinkHelper pCurSinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					}
					catch (System.Exception)
					{
					}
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

	internal sealed partial class _IBDSReaderEvents_EventProvider : _IBDSReaderEvents_Event, IDisposable
	{
		/// <summary>
		/// Same scheme as the washer provider, for the reader event source and its error event.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			Guid tmp = new Guid(new byte[] { 0x7a, 0x11, 0x58, 0x61, 0x00, 0x9f, 0xa3, 0x4a, 0x85, 0x11, 0x9d, 0x50, 0x92, 0x1a, 0xb6, 0xed });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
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
					// Lazy lookup on the first add and after the last removal.
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSReaderEvents_SinkHelper();
					iCookie = 0;
					// One Advise per handler; the sink is listed only after Advise succeeds.
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					pEventSink.m_dwCookie = iCookie;
					pEventSink.m_OnQUAVABEXErrorDelegate = value;
					m_aEventSinkHelpers.Add((System.Object)(pEventSink));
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
							// Only sinks holding this event's delegate can match, and only the first
							// match is removed.
							if ((((pCurSinkHelper.m_OnQUAVABEXErrorDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnQUAVABEXErrorDelegate, value)) 
										== true))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
								// Count taken before removal; 1 means the last sink is gone, so the
								// connection point is released.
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
					m_aEventSinkHelpers.Add((System.Object)(pEventSink));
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
							if ((((pCurSinkHelper.m_OnReaderDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnReaderDelegate, value)) 
										== true))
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

		public _IBDSReaderEvents_EventProvider(object pCPC)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pCPC));
		}

		~_IBDSReaderEvents_EventProvider()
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
						foreach (_IBDSReaderEvents_SinkHelper pCurSinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
						}
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					}
					catch (System.Exception)
					{
					}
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

	internal sealed partial class _IBDSManualEvents_EventProvider : _IBDSManualEvents_Event, IDisposable
	{
		/// <summary>
		/// Same scheme again, for the manual-operation event source and its error event.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			Guid tmp = new Guid(new byte[] { 0xAE, 0xDD, 0x1F, 0xB5, 0x4E, 0x33, 0x78, 0x48, 0x90, 0x24, 0x13, 0x44, 0x1C, 0xA8, 0x95, 0x4C });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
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
					// Lazy lookup on the first add and after the last removal.
					if ((ReferenceEquals(m_ConnectionPoint, null)))
					{
						Init();
					}
					pEventSink = new _IBDSManualEvents_SinkHelper();
					iCookie = 0;
					// One Advise per handler; the sink is listed only after Advise succeeds.
					m_ConnectionPoint.Advise(pEventSink, out iCookie);
					pEventSink.m_dwCookie = iCookie;
					pEventSink.m_OnQUAVABEXErrorDelegate = value;
					m_aEventSinkHelpers.Add((System.Object)(pEventSink));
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
							// Only sinks holding this event's delegate can match, and only the first
							// match is removed.
							if ((((pCurSinkHelper.m_OnQUAVABEXErrorDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnQUAVABEXErrorDelegate, value)) 
										== true))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(pCurSinkHelper.m_dwCookie);
								// Count taken before removal; 1 means the last sink is gone, so the
								// connection point is released.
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
					m_aEventSinkHelpers.Add((System.Object)(pEventSink));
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
							if ((((pCurSinkHelper.m_OnManualDelegate != null) 
										&& Equals(pCurSinkHelper.m_OnManualDelegate, value)) 
										== true))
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
