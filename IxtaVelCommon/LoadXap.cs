using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace IxtaVel.Common
{
    /// <summary>
    /// Loads add-on packages (.xap): each is a zip whose AppManifest.xaml lists its assemblies as
    /// AssemblyPart Source entries. Names resolve against the application's folder. The assemblies
    /// of all packages, in manifest order, arrive through LoadXapCompleted on the caller's thread;
    /// when a package can't be read the failure is logged and LoadXapCompleted is not raised.
    /// </summary>
    public class LoadXap
    {
        public event EventHandler<LoadXapCompletedEventArgs> LoadXapCompleted;

        public void LoadXapAsync(List<string> lstXapNames, object userState)
        {
            BackgroundWorker objBackgroundWorker = new BackgroundWorker();
            objBackgroundWorker.DoWork += (s, e) => e.Result = lstXapNames.SelectMany(name => ReadPackage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name))).ToList();
            objBackgroundWorker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                    LogManager.WriteErrorLog("LoadXap.cs", "LoadXapAsync", e.Error);
                else if (LoadXapCompleted != null)
                    LoadXapCompleted(this, new LoadXapCompletedEventArgs((List<Assembly>)e.Result, null, userState));
            };
            objBackgroundWorker.RunWorkerAsync();
        }

        private static IEnumerable<Assembly> ReadPackage(string strPath)
        {
            using (ZipArchive objXap = ZipFile.OpenRead(strPath))
            {
                XDocument objManifest = XDocument.Load(objXap.GetEntry("AppManifest.xaml").Open());
                List<Assembly> lstAssemblies = new List<Assembly>();
                foreach (XElement objPart in objManifest.Descendants().Where(x => x.Name.LocalName == "AssemblyPart"))
                {
                    using (Stream objStream = objXap.GetEntry((string)objPart.Attribute("Source")).Open())
                    using (MemoryStream objBytes = new MemoryStream())
                    {
                        objStream.CopyTo(objBytes);
                        lstAssemblies.Add(Assembly.Load(objBytes.ToArray()));
                    }
                }
                return lstAssemblies;
            }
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
