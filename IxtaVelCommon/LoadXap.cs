using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;

namespace IxtaVel.Common
{
    /// <summary>
    /// Loads add-on packages (ConfigManager.DYNAMIC_XAP_NAME): each name is an assembly file in the
    /// application's folder, read off the caller's thread; LoadXapCompleted is raised back on it.
    /// </summary>
    public class LoadXap
    {
        public event EventHandler<LoadXapCompletedEventArgs> LoadXapCompleted;

        public void LoadXapAsync(List<string> lstXapNames, object userState)
        {
            SynchronizationContext objContext = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(o =>
            {
                List<Assembly> lstAssemblies = new List<Assembly>();
                Exception error = null;
                try
                {
                    foreach (string strName in lstXapNames)
                        lstAssemblies.Add(Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strName)));
                }
                catch (Exception ex) { error = ex; }
                objContext.Post(s => LoadXapCompleted?.Invoke(this, new LoadXapCompletedEventArgs(lstAssemblies, error, userState)), null);
            });
        }
    }

    public class LoadXapCompletedEventArgs : AsyncCompletedEventArgs
    {
        public LoadXapCompletedEventArgs(List<Assembly> lstAssemblies, Exception error, object userState)
            : base(error, false, userState)
        {
            Assemblies = lstAssemblies;
        }

        public List<Assembly> Assemblies { get; private set; }
    }
}
