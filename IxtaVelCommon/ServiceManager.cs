using System;
using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// Hands an operation (hot key, header click, subscription) to the module that serves it.
    /// </summary>
    public static class ServiceManager
    {
        /// <summary>Module id to the module's operation handler (operation id, parameters); the start registers them.</summary>
        public static Dictionary<string, Action<string, object[]>> OperationHandlers = new Dictionary<string, Action<string, object[]>>();

        public static void InvokeOperation(string sModuleId, string sOperationId, object[] param)
        {
            Action<string, object[]> handler;
            if (OperationHandlers.TryGetValue(sModuleId, out handler))
                handler(sOperationId, param);
        }
    }
}
