/*
 * Drives LoadXap's asynchronous loading twice, first with a path it can't read and then with the
 * widget package in the shell's build output, and tells the outcomes apart: a trace line
 * mentioning LoadXap.cs for the failure, a LoadXapCompleted event for the success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using IxtaVel.Common;
using Xunit;

namespace IxtaVel.Tests
{
    public class HostTests
    {
        /// <summary>
        /// Trace listener that sets evtLogged once a written line contains "LoadXap.cs", so the
        /// test can wait for the failure to be logged.
        /// </summary>
        class LogWait : TraceListener
        {
            public readonly ManualResetEvent evtLogged = new ManualResetEvent(false);
            public override void Write(string message) { }
            public override void WriteLine(string message) { if (message.Contains("LoadXap.cs")) evtLogged.Set(); }
        }

        /// <summary>
        /// Same upward search for IxtaVel.slnx as the other test classes, but rooted in the
        /// IxtaVelShell folder.
        /// </summary>
        private static string ShellFile(params string[] parts)
        {
            DirectoryInfo objDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(objDir.FullName, "IxtaVel.slnx")))
                objDir = objDir.Parent;
            return Path.Combine(new[] { objDir.FullName, "IxtaVelShell" }.Concat(parts).ToArray());
        }

        // Menu 268: a package LoadXap can't read (the name an empty setting gives) is logged and
        // raises nothing; the widget package the build packs beside the shell yields its assembly.
        [Fact]
        public void LoadXapRaisesCompletedOnlyForAPackageItRead()
        {
            // The name of the folder above the test output folder stands for the build
            // configuration in the shell's bin path used below.
            string strConfig = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            List<LoadXapCompletedEventArgs> lstRaised = new List<LoadXapCompletedEventArgs>();
            ManualResetEvent evtRaised = new ManualResetEvent(false);
            LogWait objLog = new LogWait();
            SynchronizationContext objContext = SynchronizationContext.Current;
            // The thread's context is cleared for the loads; the saved one is put back in finally.
            SynchronizationContext.SetSynchronizationContext(null);
            Trace.Listeners.Add(objLog);
            try
            {
                LoadXap objLoadXap = new LoadXap();
                objLoadXap.LoadXapCompleted += (s, e) => { lstRaised.Add(e); evtRaised.Set(); };

                objLoadXap.LoadXapAsync(new List<string> { "" }, null);
                Assert.True(objLog.evtLogged.WaitOne(10000));
                // Checked only after the log line arrived, so no event was raised for the
                // unreadable package.
                Assert.Empty(lstRaised);

                objLoadXap.LoadXapAsync(new List<string> { ShellFile("bin", strConfig, "net48", "IxtaVelWidget.xap") }, null);
                Assert.True(evtRaised.WaitOne(10000));
                // Single on lstRaised shows that only one event was raised across both loads.
                Assert.Equal("IxtaVelWidget", lstRaised.Single().Assemblies.Single().GetName().Name);
            }
            finally
            {
                Trace.Listeners.Remove(objLog);
                SynchronizationContext.SetSynchronizationContext(objContext);
            }
        }
    }
}
