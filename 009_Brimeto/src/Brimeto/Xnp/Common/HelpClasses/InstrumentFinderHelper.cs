/*
 * Waits for network instruments to appear or disappear by driving an InstrumentFinder and
 * collecting its Discover replies in a lock-guarded queue. Each public wait method first calls
 * EnableInstrumentSearch, which empties the queue and lazily builds a finder subscribed to
 * Discover. It then triggers Search and matches queued replies against an IP endpoint or a WiFi
 * SSID. Finally it calls DisableInstrumentSearch, which closes and drops the finder so the next
 * call starts fresh. The appear waits block on an Abort event set by a one-shot timer, while the
 * disappear waits poll in short search cycles; all of them share one finder and one queue per
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class InstrumentFinderHelper
    {
        /// <summary>
        /// Built in EnableInstrumentSearch and set back to null in DisableInstrumentSearch, so it
        /// is non-null between those two calls.
        /// </summary>
        private InstrumentFinder _instrumentFinder;

        /// <summary>
        /// Hand-off between the Discover handler, which pushes, and the wait loops, which pop.
        /// Every change happens under a lock on _queue. DataAvalible is set on each push and reset
        /// when the queue is emptied, so it stays signaled while replies are waiting.
        /// </summary>
        private class InstrumentFinderDiscoverQueue
        {
            public InstrumentFinderDiscoverQueue()
            {
                // Manual reset, so the event stays signaled across several WaitAny calls until Pop
                // or Clear resets it.
                DataAvalible = new ManualResetEvent(false);
                // Signaled by OnTimeOut and reset by the appear waits before each new timer
                // starts.
                Abort = new ManualResetEvent(false);
            }

            public ManualResetEvent DataAvalible { get; private set; }

            public ManualResetEvent Abort { get; private set; }

            public bool IsEmpty
            {
                get
                {
                    lock (_queue)
                    {
                        return _queue.Count == 0;
                    }
                }
            }

            public void Clear()
            {
                lock (_queue)
                {
                    _queue.Clear();
                    DataAvalible.Reset();
                }
            }

            public void Push(DiscoverArgs theEvent)
            {
                lock (_queue)
                {
                    _queue.Enqueue(theEvent);
                    DataAvalible.Set();
                }
            }

            /// <summary>
            /// Returns null on an empty queue rather than throwing, which the drain loops use as
            /// their stop condition; removing the last item resets DataAvalible.
            /// </summary>
            public DiscoverArgs Pop()
            {
                lock (_queue)
                {
                    if (_queue.Count == 0)
                    {
                        return null;
                    }

                    var theEvent = _queue.Dequeue();
                    if (_queue.Count == 0)
                    {
                        DataAvalible.Reset();
                    }

                    return theEvent;
                }
            }

            /// <summary>
            /// Also serves as the lock object for all queue operations.
            /// </summary>
            private readonly Queue<DiscoverArgs> _queue = new Queue<DiscoverArgs>();
        }

        private readonly InstrumentFinderDiscoverQueue _instrumentFinderDiscoverQueue = new InstrumentFinderDiscoverQueue();

        /// <summary>
        /// Returns true once the instrument at remoteIp:remotePort has been missing from ten
        /// consecutive search cycles before timeOutMs elapses, and false otherwise.
        /// </summary>
        public bool WaitForInstrumentDissapear(IPAddress remoteIp, int remotePort, int timeOutMs)
        {
            bool res = false;

            EnableInstrumentSearch(); //make search mode on
            System.Diagnostics.Stopwatch timeElapsed = new System.Diagnostics.Stopwatch();
            timeElapsed.Start();

            _instrumentFinder.Search(); //clear all pevious records
            DiscoverArgs theEvent = new DiscoverArgs();
            WaitHandle[] waitHandles = new WaitHandle[] { _instrumentFinderDiscoverQueue.DataAvalible }; //we wait for data or timeout
            res = false;
            int notFoundCounter = 0; //counts number of search cycles during wich the instrument is not found
            // The loop ends on either ten misses in a row or the timeout, and a single sighting
            // resets the count, so the instrument has to stay silent for ten whole cycles. With no
            // replies at all, a cycle lasts about 300 ms (100 ms sleep plus the 200 ms wait). Ten
            // misses therefore take roughly 3000 ms, and a smaller timeOutMs ends by timeout
            // instead.
            while (timeElapsed.ElapsedMilliseconds < timeOutMs && (notFoundCounter < 10)) //workaround: check timeout and immediately try again if instrument not discovered within wait event
            {
                _instrumentFinder.Search();
                Thread.Sleep(100);
                bool found = false;
                // Index 0 means DataAvalible was signaled; any other result is the 200 ms timeout
                // and counts as a miss for this cycle.
                if (WaitHandle.WaitAny(waitHandles, 200) == 0) // operation completed
                {
                    if (!_instrumentFinderDiscoverQueue.IsEmpty)
                    {
                        // check records
                        theEvent = _instrumentFinderDiscoverQueue.Pop();
                        // Drains every reply queued in this cycle; replies from other endpoints
                        // are discarded.
                        while (theEvent != null)
                        {
                            if (theEvent.RemoteEP.Address.Equals(remoteIp) && (theEvent.RemoteEP.Port == remotePort))
                            {
                                found = true; // This Instrument found
                                theEvent = null;
                                // Clearing drops the remaining replies so they cannot be matched
                                // again in the next cycle, and it resets DataAvalible.
                                _instrumentFinderDiscoverQueue.Clear();
                                break;
                            }
                            theEvent = _instrumentFinderDiscoverQueue.Pop();
                        }
                    }
                }
                // Console trace: a NotFound or Found label is printed only when the state changes,
                // followed by one dot per cycle.
                if (!found)
                {
                    if (notFoundCounter == 0)
                    {
                        Console.WriteLine();
                        Console.Write(@"NotFound ");
                    }
                    ++notFoundCounter;
                }
                else
                {
                    if (notFoundCounter != 0)
                    {
                        Console.WriteLine();
                        Console.Write(@"Found ");
                    }
                    notFoundCounter = 0;
                }
                Console.Write("."); //write . every search cycle
            }
            timeElapsed.Stop();
            Console.WriteLine();
            // The result depends on elapsed time, not on the counter, so if the tenth miss lands
            // after timeOutMs has passed the call still returns false.
            if (timeElapsed.ElapsedMilliseconds >= timeOutMs)
            {
                res = false;
                Console.WriteLine(@"WaitForInstrumentDissapear: Instrument {0}:{1} never disappeared after waiting {2} ms", remoteIp, remotePort, timeElapsed.ElapsedMilliseconds);
            }
            else
            {
                Console.WriteLine(@"WaitForInstrumentDissapear: Instrument {0}:{1} not found after waiting {2} ms", remoteIp, remotePort, timeElapsed.ElapsedMilliseconds);
                res = true;
            }
            DisableInstrumentSearch(); //make search mode off
            return res;
        }

        /// <summary>
        /// Same polling scheme as WaitForInstrumentDissapear, but a reply counts as the instrument
        /// when it came in on a wireless interface and its Name contains ssid.
        /// </summary>
        public bool WaitForInstrumentDissapearWiFi(string ssid, int timeOutMs)
        {
            //Created for M6. Unfortunately, IP is not reported in search by WiFi. Thus, we need looking for SSID by search by WiFi.
            bool res = false;

            EnableInstrumentSearch(); //make search mode on
            System.Diagnostics.Stopwatch timeElapsed = new System.Diagnostics.Stopwatch();
            timeElapsed.Start();

            _instrumentFinder.Search(); //clear all pevious records
            // This variant also pauses 100 ms after the initial Search before the first cycle.
            Thread.Sleep(100);
            DiscoverArgs theEvent = new DiscoverArgs();
            WaitHandle[] waitHandles = new WaitHandle[] { _instrumentFinderDiscoverQueue.DataAvalible }; //we wait for data or timeout
            res = false;
            int notFoundCounter = 0; //counts number of search cycles during wich WiFi is not found
            while (timeElapsed.ElapsedMilliseconds < timeOutMs && (notFoundCounter < 10)) //workaround: check timeout and immediately try again if instrument not discovered within wait event
            {
                _instrumentFinder.Search();
                Thread.Sleep(100);
                bool found = false;
                if (WaitHandle.WaitAny(waitHandles, 200) == 0) // operation completed
                {
                    if (!_instrumentFinderDiscoverQueue.IsEmpty)
                    {
                        // check records
                        theEvent = _instrumentFinderDiscoverQueue.Pop();
                        while (theEvent != null)
                        {
                            // string.Contains is an ordinal, case-sensitive substring test, so
                            // ssid "ABC" matches a Name of "XABC1" but not "abc".
                            if ((theEvent.SourceIf.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) && (theEvent.Name.Contains(ssid)))
                            {
                                found = true; // This Instrument found
                                theEvent = null;
                                _instrumentFinderDiscoverQueue.Clear();
                                break;
                            }
                            theEvent = _instrumentFinderDiscoverQueue.Pop();
                        }
                    }
                }
                if (!found)
                {
                    if (notFoundCounter == 0)
                    {
                        Console.WriteLine();
                        Console.Write(@"NotFound ");
                    }
                    ++notFoundCounter;
                }
                else
                {
                    if (notFoundCounter != 0)
                    {
                        Console.WriteLine();
                        Console.Write(@"Found ");
                    }
                    notFoundCounter = 0;
                }
                Console.Write("."); //write . every search cycle
            }
            timeElapsed.Stop();
            Console.WriteLine();
            // As in the endpoint version, true only when ten consecutive misses ended the loop
            // before timeOutMs.
            if (timeElapsed.ElapsedMilliseconds >= timeOutMs)
            {
                res = false;
                Console.WriteLine(@"WaitForInstrumentDissapear: Instrument {0} never disappeared after waiting {1} ms", ssid, timeElapsed.ElapsedMilliseconds);
            }
            else
            {
                Console.WriteLine(@"WaitForInstrumentDissapear: Instrument {0} not found after waiting {1} ms", ssid, timeElapsed.ElapsedMilliseconds);
                res = true;
            }
            DisableInstrumentSearch(); //make search mode off
            return res;
        }

        /// <summary>
        /// Returns true as soon as a reply from remoteIp:remotePort is popped, and false when the
        /// timeout fires first. Unlike the disappear waits, it calls Search once and then blocks on
        /// events without polling.
        /// </summary>
        public bool WaitForInstrumentDiscover(IPAddress remoteIp, int remotePort, int timeOutMs)
        {
            bool res = false;
            EnableInstrumentSearch();

            _instrumentFinder.Search();

            // Timeout handler
            _instrumentFinderDiscoverQueue.Abort.Reset();
            // Abort is reset before the timer starts so that a signal left from an earlier call
            // does not end this wait at once. The timer fires once after timeOutMs (period
            // Infinite) and OnTimeOut sets Abort; the using block disposes the timer when the loop
            // exits.
            using (new Timer(OnTimeOut, _instrumentFinderDiscoverQueue.Abort, timeOutMs, Timeout.Infinite))
            {
                System.Diagnostics.Stopwatch timeElapsed = new System.Diagnostics.Stopwatch();
                timeElapsed.Start();
                // Abort sits at index 0 because WaitAny reports the lowest signaled index, so the
                // timeout wins over queued replies when both are signaled.
                var waitHandles = new WaitHandle[] { _instrumentFinderDiscoverQueue.Abort, _instrumentFinderDiscoverQueue.DataAvalible };
                while (true)
                {
                    var code = WaitHandle.WaitAny(waitHandles);
                    if (code == WaitHandle.WaitTimeout)
                    {
                        break;
                    }
                    if (code == 0)
                    {
                        Console.WriteLine("WaitForInstrumentDiscover: Wait aborted");
                        break;
                    }
                    // Non-matching replies are popped and discarded. DataAvalible stays set while
                    // more remain, so the next WaitAny returns at once until the queue is drained.
                    if (code == 1) // Data available
                    {
                        if (_instrumentFinderDiscoverQueue.IsEmpty)
                        {
                            Console.WriteLine("WaitForInstrumentDiscover: Queue empty (aborted)");
                            break;
                        }
                        var theEvent = _instrumentFinderDiscoverQueue.Pop();

                        if (theEvent != null)
                        {
                            if (theEvent.RemoteEP.Address.Equals(remoteIp) && (theEvent.RemoteEP.Port == remotePort))
                            {
                                // Elapsed time is reported in whole seconds by integer division,
                                // so 2500 ms prints as 2s.
                                Console.WriteLine("WaitForInstrumentDiscover: Found instrument " + theEvent.Name + " : " + theEvent.RemoteEP + " after " + timeElapsed.ElapsedMilliseconds/1000 + "s");
                                res = true;
                                break;
                            }
                        }
                    }
                }
            }
            DisableInstrumentSearch();
            return res;
        }

        //for extended search by WiFi using SSID
        public bool WaitForInstrumentDiscoverWiFi(string ssid, int timeOutMs, out IPEndPoint endPoint)
        {
            bool res = false;
            endPoint = new IPEndPoint(0, 0);
            EnableInstrumentSearch();

            _instrumentFinder.Search();

            // Timeout handler
            _instrumentFinderDiscoverQueue.Abort.Reset();
            using (new Timer(OnTimeOut, _instrumentFinderDiscoverQueue.Abort, timeOutMs, Timeout.Infinite))
            {
                var waitHandles = new WaitHandle[] { _instrumentFinderDiscoverQueue.Abort, _instrumentFinderDiscoverQueue.DataAvalible };
                while (true)
                {
                    var code = WaitHandle.WaitAny(waitHandles);
                    if (code == WaitHandle.WaitTimeout)
                    {
                        break;
                    }

                    if (code == 0)
                    {
                        Console.WriteLine("WaitForInstrumentDiscover: Wait aborted");
                        break;
                    }

                    if (code == 1)
                    {
                        // Data available
                        if (_instrumentFinderDiscoverQueue.IsEmpty)
                        {
                            Console.WriteLine("WaitForInstrumentDiscover: Queue empty (aborted)");
                            break;
                        }
                        var theEvent = _instrumentFinderDiscoverQueue.Pop();

                        // Uses the same wireless-interface and Name substring test as
                        // WaitForInstrumentDissapearWiFi.
                        if ((theEvent.SourceIf.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) && (theEvent.Name.Contains(ssid)))
                        {
                            Console.WriteLine("WaitForInstrumentDiscover: Found instrument " + theEvent.Name + " : " + theEvent.RemoteEP);
                            endPoint = theEvent.RemoteEP; //endpoint is stored if found
                            res = true;
                            break;
                        }
                    }
                }
            }

            DisableInstrumentSearch();

            return res;
        }

        /// <summary>
        /// Called at the start of every wait method. The queue is emptied first so replies left
        /// from an earlier call are not matched. The finder is created only when none exists, and
        /// it is subscribed to Discover and given the two search UUIDs before any Search call.
        /// </summary>
        private void EnableInstrumentSearch()
        {
            ClearQueue();
            if (_instrumentFinder == null)
            {
                _instrumentFinder = new InstrumentFinder();
                _instrumentFinder.Discover += OnInstrumentConnect;
                _instrumentFinder.AddSearch(InstrumentFinder.MaintainUUID);
                _instrumentFinder.AddSearch(InstrumentFinder.SurveyUUID);
            }
        }

        /// <summary>
        /// Unsubscribes before closing so the handler no longer feeds the queue, then nulls the
        /// field so the next EnableInstrumentSearch builds a new finder.
        /// </summary>
        private void DisableInstrumentSearch()
        {
            if (_instrumentFinder != null)
            {
               _instrumentFinder.Discover -= OnInstrumentConnect;
                _instrumentFinder.Close();
                _instrumentFinder = null;
            }
        }

        /// <summary>
        /// Timer callback whose state is the queue's Abort event; the as-cast leaves any other
        /// state object untouched.
        /// </summary>
        private void OnTimeOut(object timeOutState)
        {
            var evt = timeOutState as EventWaitHandle;
            if (evt != null)
            {
                Console.WriteLine("TimeOut, Signal Abort");
                evt.Set();
            }
        }

        /// <summary>
        /// Discover handler: every reply goes into the queue, which signals DataAvalible and wakes
        /// the waiting loop.
        /// </summary>
        private void OnInstrumentConnect(object sender, DiscoverArgs e)
        {
            _instrumentFinderDiscoverQueue.Push(e);
        }

        private void ClearQueue()
        {
            _instrumentFinderDiscoverQueue.Clear();
        }
    }
}
