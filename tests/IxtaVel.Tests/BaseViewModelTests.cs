/*
 * Tests for two IxtaVel data classes. The first makes an OptionsChainData row while a queueing
 * SynchronizationContext is current, runs CalculateGreek on a pool thread, and checks that
 * PropertyChanged reaches the test only when the queued posts are run. The second runs
 * PivotPointData.CheckPrimaryValidations twice and follows the error list and the ErrorsChanged
 * events from a failing check to a passing one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxtaVel.Common;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class BaseViewModelTests
    {
        /// <summary>
        /// Post only queues the callback, so nothing posted runs until RunAll is called on the test
        /// thread. Send is inherited and runs its callback at once.
        /// </summary>
        private sealed class QueueContext : SynchronizationContext
        {
            private readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                // Post can be called from the worker thread, hence the lock. RunAll reads without
                // it, and the test calls RunAll only after the worker task has been waited on.
                lock (queue)
                    queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
            }

            public void RunAll()
            {
                while (queue.Count > 0)
                {
                    KeyValuePair<SendOrPostCallback, object> item = queue.Dequeue();
                    // A callback that posts again adds to the same queue, and the loop runs that
                    // post too, because Count is checked on each pass.
                    item.Key(item.Value);
                }
            }
        }

        // The option chain's greeks are worked out away from the screen's thread; the row announces
        // the new values on the thread that made it, not on the worker.
        [Fact]
        public void GreeksWorkedOutOnAWorkerAreAnnouncedOnTheRowsThread()
        {
            QueueContext uiContext = new QueueContext();
            SynchronizationContext previous = SynchronizationContext.Current;
            // The context is current only while the row is made, so the test holds only if the row
            // takes the context that is current when it is built.
            SynchronizationContext.SetSynchronizationContext(uiContext);
            OptionsChainData row;
            try
            {
                row = new OptionsChainData { Rate = 100, InterestRate = 10, ExpirationDays = 365, CallIV = 20, IsBinomial = false };
            }
            finally
            {
                // Restoring the context in finally keeps the queueing context from leaking into
                // other tests that run on this thread.
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            List<string> raised = new List<string>();
            row.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            // Wait blocks until CalculateGreek has finished on the pool thread. Any notification
            // raised directly on the worker would already be in raised by then.
            Task.Run(() => row.CalculateGreek(13.27m, 13m, 14m, "100", "CE")).Wait();

            // An empty list shows that every notification was posted rather than raised on the
            // worker.
            Assert.Empty(raised);
            uiContext.RunAll();
            Assert.Contains("TheoreticalPrice", raised);
            Assert.Contains("ImpliedVolatility", raised);
            // With a precision of 3, both values are rounded to three decimals, so the result must
            // round to 13.270, as 13.2697 does.
            Assert.Equal(13.2697, row.TheoreticalPrice, 3);
        }

        // The pivot point check keeps one error, on the first field that fails, and a later check
        // that passes leaves none.
        [Fact]
        public void PivotPointCheckNamesTheFirstFieldInErrorAndALaterPassClearsIt()
        {
            // The message is seeded only when absent, and the asserts read the stored text, so a
            // message master that is already loaded still passes.
            if (!ConfigManager.dMsgMaster.ContainsKey("NNSL297"))
                ConfigManager.dMsgMaster["NNSL297"] = "Open cannot be above High";
            // Open 110 is above High 105, so PrevDayOpen fails, while Low 90 and Close 100 sit
            // inside the 90 to 105 range.
            PivotPointData data = new PivotPointData { PrevDayOpen = 110, PrevDayHigh = 105, PrevDayLow = 90, PrevDayClose = 100 };
            List<string> changed = new List<string>();
            data.ErrorsChanged += (s, e) => changed.Add(e.PropertyName);

            data.CheckPrimaryValidations();

            Assert.True(data.HasErrors);
            Assert.Equal(new[] { "PrevDayOpen" }, data.GetErrorFieldList("PivotPoint"));
            Assert.Equal(ConfigManager.dMsgMaster["NNSL297"], ((IEnumerable<string>)data.GetErrors("PrevDayOpen")).Single());
            Assert.Equal(new[] { "PrevDayOpen" }, changed);

            data.PrevDayOpen = 100;
            data.CheckPrimaryValidations();

            Assert.False(data.HasErrors);
            // For a field that has no errors, GetErrors gives null rather than an empty list.
            Assert.Null(data.GetErrors("PrevDayOpen"));
            // Clearing the error raises ErrorsChanged a second time for the same field.
            Assert.Equal(new[] { "PrevDayOpen", "PrevDayOpen" }, changed);
        }
    }
}
