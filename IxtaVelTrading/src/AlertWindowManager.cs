using System;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Opens the alert window: empty or for a scrip to add an alert, or on an existing alert to
    /// edit it.
    /// </summary>
    public static class AlertWindowManager
    {
        public static void InvokeAlertWindowForAdd(Scrip objScrip)
        {
            try
            {
                AlertWindow objAlertWindow = new AlertWindow(objScrip);
                objAlertWindow.CenterOnScreen();
                objAlertWindow.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertWindowManager.cs", "InvokeAlertWindowForAdd", ex);
            }
        }

        public static void InvokeAlertWindowForUpdate(AlertData objAlertData)
        {
            try
            {
                AlertWindow objAlertWindow = new AlertWindow(objAlertData);
                objAlertWindow.CenterOnScreen();
                objAlertWindow.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertWindowManager.cs", "InvokeAlertWindowForUpdate", ex);
            }
        }
    }
}
