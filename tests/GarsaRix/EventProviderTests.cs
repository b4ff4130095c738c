/*
 * Tests the COM event providers of GarsaRix against TestConnectionPoint, a fake that is both the
 * connection point container and its single point. Adding a handler to a provider makes it look up
 * its source interface's point and advise a sink there. The tests then call the sink's
 * source-interface methods directly, as the COM server would. They check that handlers run, that
 * out values come back through the ref parameters, and which cookies are unadvised when handlers
 * are removed or the provider is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using GarsaRix;
using Xunit;

namespace Tests.GarsaRixTests
{
    /// <summary>A connection point container with one point that keeps the advised sinks.</summary>
    internal class TestConnectionPoint : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// The interface id of the latest FindConnectionPoint call.
        /// </summary>
        public Guid RequestedIid;
        /// <summary>
        /// Advised sinks by cookie; Unadvise removes the entry.
        /// </summary>
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        /// <summary>
        /// Every cookie passed to Unadvise, in call order, whether or not it was advised.
        /// </summary>
        public readonly List<int> Unadvised = new List<int>();
        /// <summary>
        /// Cookies start at 100 and rise by one, so the first sink advised has the smallest cookie
        /// and none repeats.
        /// </summary>
        private int m_nextCookie = 100;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            RequestedIid = riid;
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = m_nextCookie++;
            Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            Sinks.Remove(dwCookie);
            Unadvised.Add(dwCookie);
        }

        /// <summary>
        /// The tests use only FindConnectionPoint, Advise and Unadvise; the rest throw if called.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
    }

    public class EventProviderTests
    {
        [Fact]
        public void AddedHandlerIsAdvisedAndGetsTheEventWithItsOutValues()
        {
            TestConnectionPoint point = new TestConnectionPoint();
            _IBDSWasherEvents_Event washer = new _IBDSWasherEvents_EventProvider(point);
            string seenInfo = null;
            washer.OnWasher += delegate (ElisaEventType evt, string xmlInfo, out string xmlFeedback, out ElisaEventFeedback feedback)
            {
                seenInfo = evt + ":" + xmlInfo;
                xmlFeedback = "<ok/>";
                feedback = (ElisaEventFeedback)2;
            };

            // The provider asked for the point of its own source interface, by its GUID.
            Assert.Equal(typeof(_IBDSWasherEvents).GUID, point.RequestedIid);
            KeyValuePair<int, object> sink = Assert.Single(point.Sinks);
            // The sink helper keeps the cookie it was advised with.
            Assert.Equal(sink.Key, ((_IBDSWasherEvents_SinkHelper)sink.Value).m_dwCookie);

            // These values must be overwritten by the handler's out values.
            string response = "unchanged";
            ElisaEventFeedback answer = 0;
            ((_IBDSWasherEvents)sink.Value).OnWasher((ElisaEventType)1, "<plate/>", ref response, ref answer);
            Assert.Equal((ElisaEventType)1 + ":<plate/>", seenInfo);
            Assert.Equal("<ok/>", response);
            Assert.Equal((ElisaEventFeedback)2, answer);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersUnadvisesOnlyItsCookie()
        {
            TestConnectionPoint point = new TestConnectionPoint();
            _IBDSShakerEvents_Event shaker = new _IBDSShakerEvents_EventProvider(point);
            List<string> calls = new List<string>();
            // Two distinct delegates of one type: each add advises its own sink.
            _IBDSShakerEvents_OnQUAVABEXErrorEventHandler first = delegate (ErrorCode err, string msg, out ElisaEventFeedback handled) { calls.Add("first " + msg); handled = 0; };
            _IBDSShakerEvents_OnQUAVABEXErrorEventHandler second = delegate (ErrorCode err, string msg, out ElisaEventFeedback handled) { calls.Add("second " + msg); handled = 0; };
            shaker.OnQUAVABEXError += first;
            shaker.OnQUAVABEXError += second;
            int firstCookie = point.Sinks.Keys.Min();

            shaker.OnQUAVABEXError -= first;

            // Only the removed handler's sink is unadvised; the second keeps its cookie and still
            // gets the event.
            Assert.Equal(new[] { firstCookie }, point.Unadvised);
            ElisaEventFeedback feedback = 0;
            ((_IBDSShakerEvents)Assert.Single(point.Sinks).Value).OnQUAVABEXError(0, "jam", ref feedback);
            Assert.Equal(new[] { "second jam" }, calls);
        }

        [Fact]
        public void RemovingAHandlerThatWasNeverAddedChangesNothing()
        {
            TestConnectionPoint point = new TestConnectionPoint();
            _IBDSReaderEvents_Event reader = new _IBDSReaderEvents_EventProvider(point);
            // Removing a handler when none was added does not throw and advises nothing.
            reader.OnReader -= delegate (ElisaEventType e, string i, out string f, out ElisaEventFeedback b) { f = null; b = 0; };
            Assert.Empty(point.Sinks);

            _IBDSReaderEvents_OnReaderEventHandler added = delegate (ElisaEventType e, string i, out string f, out ElisaEventFeedback b) { f = null; b = 0; };
            reader.OnReader += added;
            // A new anonymous delegate with the same body is a different instance, so it matches
            // nothing and the sink stays.
            reader.OnReader -= delegate (ElisaEventType e, string i, out string f, out ElisaEventFeedback b) { f = null; b = 0; };
            // Removing from another event of the provider leaves the advised sink alone.
            reader.OnQUAVABEXError -= delegate (ErrorCode e, string m, out ElisaEventFeedback b) { b = 0; };
            Assert.Single(point.Sinks);
            Assert.Empty(point.Unadvised);
        }

        [Fact]
        public void SinkWithoutHandlerGivesTheCallersValuesBack()
        {
            TestConnectionPoint point = new TestConnectionPoint();
            _IBDSElisaSystemEvents_Event system = new _IBDSElisaSystemEvents_EventProvider(point);
            List<string> logged = new List<string>();
            system.OnElisaSystemLogging += (evt, level, message) => logged.Add(level + " " + message);
            // One handler, for the logging event only, gives one sink, which also carries the
            // other events.
            _IBDSElisaSystemEvents sink = (_IBDSElisaSystemEvents)point.Sinks.Values.Single();

            string suppliers = "as passed";
            ElisaEventFeedback feedback = (ElisaEventFeedback)3;
            // With no handler for these events, the sink returns the ref values unchanged.
            sink.OnElisaSystem(0, "<setting/>", ref suppliers, ref feedback);
            sink.OnQUAVABEXError(0, "error", ref feedback);
            Assert.Equal("as passed", suppliers);
            Assert.Equal((ElisaEventFeedback)3, feedback);

            // The logging event reaches its handler with the level and message.
            sink.OnElisaSystemLogging(0, 2, "started");
            Assert.Equal(new[] { "2 started" }, logged);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            TestConnectionPoint point = new TestConnectionPoint();
            _IBDSDispenserEvents_EventProvider dispenser = new _IBDSDispenserEvents_EventProvider(point);
            dispenser.OnQUAVABEXError += delegate (ErrorCode err, string msg, out ElisaEventFeedback handled) { handled = 0; };
            dispenser.OnDispenser += delegate (ElisaEventType evt, string xmlInfo, out string xmlFeedback, out ElisaEventFeedback feedback) { xmlFeedback = null; feedback = 0; };
            // Cookies in the order the dictionary lists them, the order in which Dispose is
            // expected to unadvise them.
            int[] cookies = point.Sinks.Keys.ToArray();

            // the test point is no COM object, so the release throws inside and is dropped
            dispenser.Dispose();

            Assert.Empty(point.Sinks);
            Assert.Equal(cookies, point.Unadvised);
        }

        /// <summary>
        /// Runs once for each of the seven event interfaces.
        /// </summary>
        [Theory]
        [InlineData(typeof(_IBDSDispenserEvents_Event))]
        [InlineData(typeof(_IBDSElisaSystemEvents_Event))]
        [InlineData(typeof(_IBDSIncubatorEvents_Event))]
        [InlineData(typeof(_IBDSManualEvents_Event))]
        [InlineData(typeof(_IBDSReaderEvents_Event))]
        [InlineData(typeof(_IBDSShakerEvents_Event))]
        [InlineData(typeof(_IBDSWasherEvents_Event))]
        public void EachProviderAdvisesOnItsOwnSourceInterface(Type eventInterface)
        {
            // the interop attribute joins the events to their source interface and provider
            ComEventInterfaceAttribute join = (ComEventInterfaceAttribute)eventInterface.GetCustomAttributes(typeof(ComEventInterfaceAttribute), false).Single();
            TestConnectionPoint point = new TestConnectionPoint();
            // The provider type named by the interop attribute is created by reflection, with the
            // fake point as its constructor argument.
            object provider = Activator.CreateInstance(join.EventProvider, point);

            foreach (EventInfo ev in eventInterface.GetEvents())
            {
                ParameterInfo[] args = ev.EventHandlerType.GetMethod("Invoke").GetParameters();
                // Expression trees build a do-nothing delegate of each event's exact handler type,
                // whatever its parameters, so one loop covers every event.
                Delegate handler = Expression.Lambda(ev.EventHandlerType, Expression.Empty(),
                    args.Select(a => Expression.Parameter(a.ParameterType, a.Name))).Compile();
                ev.AddEventHandler(provider, handler);
            }

            Assert.Equal(join.SourceInterface.GUID, point.RequestedIid);
            // One sink per event: no two events of a provider share a sink.
            Assert.Equal(eventInterface.GetEvents().Length, point.Sinks.Count);
            // Every sink implements the source interface, so the server could call it.
            Assert.All(point.Sinks.Values, s => Assert.IsAssignableFrom(join.SourceInterface, s));
        }
    }
}
