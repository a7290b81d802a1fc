using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class BaseViewModelTests
    {
        private sealed class QueueContext : SynchronizationContext
        {
            private readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (queue)
                    queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
            }

            public void RunAll()
            {
                while (queue.Count > 0)
                {
                    KeyValuePair<SendOrPostCallback, object> item = queue.Dequeue();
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
            SynchronizationContext.SetSynchronizationContext(uiContext);
            OptionsChainData row;
            try
            {
                row = new OptionsChainData { Rate = 100, InterestRate = 10, ExpirationDays = 365, CallIV = 20, IsBinomial = false };
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            List<string> raised = new List<string>();
            row.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            Task.Run(() => row.CalculateGreek(13.27m, 13m, 14m, "100", "CE")).Wait();

            Assert.Empty(raised);
            uiContext.RunAll();
            Assert.Contains("TheoreticalPrice", raised);
            Assert.Contains("ImpliedVolatility", raised);
            Assert.Equal(13.2697, row.TheoreticalPrice, 3);
        }
    }
}
