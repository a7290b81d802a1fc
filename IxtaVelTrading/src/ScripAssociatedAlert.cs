/*
 * Lists the alerts of one scrip, with the ListBox's DataContext expected to be a ScripAlert. The
 * control template supplies an add button and a progress bar, fetched in OnApplyTemplate. Each
 * item container wires its own delete and edit buttons once it has loaded. Add and edit open the
 * alert window through AlertWindowManager. Delete calls AlertData.DeleteAlert and shows the
 * progress bar until DeleteAlertCompleted arrives. With ALERT_ENGINE 2, an alert's ScripData is
 * rebuilt from the list's ScripAlert before editing or deleting.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    [TemplatePart(Name = "AddAlert", Type = typeof(Button))]
    [TemplatePart(Name = "ProgressBarAlert", Type = typeof(ProgressBar))]
    public class ScripAssociatedAlert : ListBox
    {
        #region Globals
        System.Text.StringBuilder sbRequest = new System.Text.StringBuilder();
        private Button bnAddAlert;
        private ProgressBar progressBarAlert;
        /// <summary>
        /// The private setter attaches the click handler whenever a non-null button is assigned; a
        /// null template part is stored without a handler.
        /// </summary>
        internal Button AddAlert
        {
            get
            {
                return bnAddAlert;
            }
            private set
            {
                bnAddAlert = value;
                if (bnAddAlert != null)
                {
                    bnAddAlert.Click += new RoutedEventHandler(bnAddAlert_Click);
                }
            }
        }
        internal ProgressBar ProgressBarAlert
        {
            get
            {
                return progressBarAlert;
            }
            private set
            {
                progressBarAlert = value;
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Each container hooks Loaded because the item template's buttons exist only after the
        /// container has loaded.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            ListBoxItem item = new ListBoxItem();


            if (this.ItemContainerStyle != null)
            {
                item.Style = this.ItemContainerStyle;
            }

            // Now add a handler to the loaded event of
            // this item container.  We need to do this
            // in order to actually hook up the
            // events on the custom controls in the templates

            item.Loaded += OnItemLoaded;


            return item;
        }
        private void OnItemLoaded(object sender, RoutedEventArgs e)
        {
            ListBoxItem item = sender as ListBoxItem;

            // Detaching at once means the buttons get one handler each, even if the same container
            // loads again.
            item.Loaded -= OnItemLoaded;

            //Element[0] - delAlert button
            //Element[1] - editAlert button
            FrameworkElement[] buttonControls = ControlVisualTreeHelper.FindDownInTree(item, typeof(Button));

            // Fewer than two buttons in the item template makes the indexing throw.
            Button objDelAlert = buttonControls[0] as Button;
            Button objEditAlert = buttonControls[1] as Button;

            objDelAlert.Click += new RoutedEventHandler(delAlert_Click);
            objEditAlert.Click += new RoutedEventHandler(editAlert_Click);  
        }

        /// <summary>
        /// Opens the update window for the alert stored in the button's Tag. Before that, UseValue
        /// is formatted through CommonMethods.ReturnFormattedUseValue and parsed back to a double.
        /// The formatting uses the alert's original ScripData.MapMktSegId, because any ScripData
        /// replacement happens afterwards.
        /// </summary>
        private void editAlert_Click(Object sender, RoutedEventArgs e)
        {
            Button objEditAlert = sender as Button;
            AlertData ObjAlertData = objEditAlert.Tag as AlertData;
            ObjAlertData.UseValue = Convert.ToDouble(CommonMethods.ReturnFormattedUseValue(ObjAlertData.Param1, ObjAlertData.ScripData.MapMktSegId, ObjAlertData.UseValue, ObjAlertData.Decimals));   
            if (ObjAlertData != null)
            {
                // Engine 2 replaces ScripData with a new key holding only the list's segment id
                // and token; no other field of the old key is carried over.
                if (ConfigManager.ALERT_ENGINE == 2)
                {
                    ScripAlert objAlert = this.DataContext as ScripAlert;
                    ObjAlertData.ScripData = new ScripKey();
                    ObjAlertData.ScripData.MktSegId = objAlert.ScripData.MktSegId;
                    ObjAlertData.ScripData.Token = objAlert.ScripData.Token;
                }
                AlertWindowManager.InvokeAlertWindowForUpdate(ObjAlertData);
            }
        }

        /// <summary>
        /// The progress bar shown here is collapsed by objAlertData_DeleteAlertCompleted.
        /// </summary>
        private void delAlert_Click(Object sender, RoutedEventArgs e)
        {   
            ProgressBarAlert.Visibility = Visibility.Visible;
            
            Button objDelAlert = sender as Button;
            
            AlertData objAlertData = objDelAlert.Tag as AlertData;
            if (ConfigManager.ALERT_ENGINE == 2)
            {
                ScripAlert objAlert = this.DataContext as ScripAlert;
                objAlertData.ScripData = new ScripKey();
                objAlertData.ScripData.MktSegId = objAlert.ScripData.MktSegId;
                objAlertData.ScripData.Token = objAlert.ScripData.Token;
            }
            objAlertData.DeleteAlert();
            objAlertData.DeleteAlertCompleted += new EventHandler<AlertEventArgs>(objAlertData_DeleteAlertCompleted);
        }

        /// <summary>
        /// Removes itself so the same AlertData does not call this handler again on a later delete.
        /// </summary>
        private void objAlertData_DeleteAlertCompleted(object sender, AlertEventArgs e)
        {
            AlertData objAlertData = sender as AlertData;
            objAlertData.DeleteAlertCompleted -= new EventHandler<AlertEventArgs>(objAlertData_DeleteAlertCompleted);
            ProgressBarAlert.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Builds the Scrip for a new alert from the list's segment id and token. Decimals,
        /// instrument name and symbol are copied from the first existing alert; with an empty list
        /// only MktSegId and Token are set.
        /// </summary>
        private void bnAddAlert_Click(object sender, RoutedEventArgs e)
        {
            ScripAlert objAlert = this.DataContext as ScripAlert;
            Scrip objScrip = new Scrip()
                {
                    ScripDet = { MktSegId = objAlert.ScripData.MktSegId, Token = objAlert.ScripData.Token }
                };
            if (objAlert.AlertDataList.Count > 0)
            {
                objScrip.DecimalLocator = objAlert.AlertDataList[0].Decimals;
                objScrip.InstrumentName = objAlert.AlertDataList[0].InstName;
                objScrip.Symbol = objAlert.AlertDataList[0].Symbol;
            }
            AlertWindowManager.InvokeAlertWindowForAdd(objScrip);
        }

        /// <summary>
        /// Template parts are fetched after the base call. A missing part leaves its property null,
        /// and any exception is logged instead of stopping the control.
        /// </summary>
        public override void OnApplyTemplate()
        {
            try
            {
                base.OnApplyTemplate();

                this.AddAlert = GetTemplateChild("AddAlert") as Button;
                this.ProgressBarAlert = GetTemplateChild("ProgressBarAlert") as ProgressBar;
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("ScripAssociatedAlert.cs", "OnApplyTemplate", exp);
            }
        }

        #endregion
    }
}
