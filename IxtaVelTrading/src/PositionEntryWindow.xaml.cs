/*
 * Confirms a password. The constructor fills the first box with the given password, the user
 * retypes it, and OK compares the two boxes. On a mismatch, a message from
 * ConfigManager.dMsgMaster is added to the validation summary and the close is cancelled.
 * Otherwise, closing reports the retyped text and an OK or Cancel flag through evCnfPwdClose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight;

namespace IxtaVel.Trading
{
    public partial class PositionEntryWindow : C1Window
    {
        /// <summary>
        /// Receives the retyped password, with true for OK or false for Cancel.
        /// </summary>
        public delegate void ConfrmPwdHandler(string strConfPwd, bool bResult);

        ConfrmPwdHandler evConfirmPwd;

        /// <summary>
        /// Forwards subscriptions to evConfirmPwd, which C1Window_Closing invokes directly after a
        /// null check.
        /// </summary>
        public event ConfrmPwdHandler evCnfPwdClose
        {
            add { evConfirmPwd += value; }
            remove { evConfirmPwd -= value; }
        }


        string strNewPasword;
        string strConfirmPasword;

        public string NewPassword
        {
            get
            {
                return strNewPasword;
            }
            set
            {
                strNewPasword = value;
            }
        }
        public string ConfirmPwd
        {
            get
            {
                return strConfirmPasword;
            }
            set
            {
                strConfirmPasword = value;
            }
        }

        /// <summary>
        /// The password to confirm goes into txtNewPwd, and the user types it again in
        /// txtConfirmPwd. Construction errors are logged, not thrown.
        /// </summary>
        public PositionEntryWindow(string strNewPwd)
        {
            try
            {
                InitializeComponent();
                btnVsChangePwd.Visibility = Visibility.Collapsed;
                txtNewPwd.Password = strNewPwd;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PositionEntryWindow.cs", "PositionEntryWindow", ex);
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                vsChangePwd.Errors.Clear();

                // ConfirmPwd is captured before the comparison, so the close handler passes on the
                // typed text even when it does not match.
                ConfirmPwd = txtConfirmPwd.Password;

                if (txtNewPwd.Password != txtConfirmPwd.Password)
                {
                    // The errors were cleared just above, so each click adds the mismatch message
                    // once.
                    if (vsChangePwd.Errors.Count == 0)
                    {
                        System.Windows.Controls.ValidationSummaryItem vitem = new System.Windows.Controls.ValidationSummaryItem();
                        vitem.Message = ConfigManager.dMsgMaster["NNSL16"];
                        vsChangePwd.Errors.Add(vitem);
                    }
                }

                // DialogResult is OK even on a mismatch. C1Window_Closing checks the error list
                // and cancels the close in that case.
                this.DialogResult = MessageBoxResult.OK;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PositionEntryWindow.cs", "PositionEntryWindow", ex);
            }
        }

        private void C1Window_Closing(object sender, C1.Silverlight.CancelEventArgs e)
        {
            try
            {
                // A pending error with OK keeps the window open and shows the summary, and no
                // event is raised.
                if (vsChangePwd.Errors.Count > 0 && DialogResult == MessageBoxResult.OK)
                {
                    GrdVsSummary.Visibility = Visibility.Visible;
                    btnVsChangePwd.Visibility = Visibility.Collapsed;
                    e.Cancel = true;
                }
                else
                {
                    btnVsChangePwd.Visibility = Visibility.Collapsed;
                    // Any DialogResult other than OK or Cancel closes the window without raising
                    // the event.
                    if (this.DialogResult == MessageBoxResult.OK)
                    {
                        if (evConfirmPwd != null)
                            evConfirmPwd(ConfirmPwd, true);
                    }
                    else if (this.DialogResult == MessageBoxResult.Cancel)
                    {
                        if (evConfirmPwd != null)
                            evConfirmPwd(ConfirmPwd, false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PositionEntryWindow.cs", "PositionEntryWindow", ex);

            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cancel also passes on whatever was typed, with false as the result.
                ConfirmPwd = txtConfirmPwd.Password;
                this.DialogResult = MessageBoxResult.Cancel;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PositionEntryWindow.cs", "PositionEntryWindow", ex);
            }
        }

        /// <summary>
        /// Hides the summary and empties the error list, so a later close is no longer held back by
        /// the old mismatch.
        /// </summary>
        private void btnVsChangePwd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                vsChangePwd.Errors.Clear();
                GrdVsSummary.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PositionEntryWindow.cs", "PositionEntryWindow", ex);
            }
        }
    }
}
