using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using C1.Silverlight;

namespace IxtaVel.Common.ChildWindow
{
    /// <summary>
    /// To Handle Save Window popup.
    /// It includes the option to Save, Cancel the new condition name.
    /// </summary>
    public partial class SaveWindow : C1Window
    {
        /// <summary>
        /// Event param for closing window
        /// </summary>
        private bool isClosePressed = true;
        /// <summary>
        /// Event delegate for closing event
        /// </summary>
        public delegate void dHandler(MessageBoxResult result, string Name);
        /// <summary>
        /// Occure if Ok or Cancel button pressed or window closed
        /// </summary>
        public static event dHandler EventResult;
        /// <summary>
        /// List to contain present condition names
        /// </summary>
        public static Dictionary<string, string> ConditionList { get; set; }

        public SaveWindow()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        /// <summary>
        /// To enter the condition name
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // IsNullOrWhiteSpace already covers null and empty, so the first check adds nothing.
            if (!string.IsNullOrEmpty(txtName.Text) && !string.IsNullOrWhiteSpace(txtName.Text))
            {
                // The name is uppercased before the lookup, so duplicate checking ignores case
                // only if the stored values are uppercase too.
                string name = txtName.Text.ToUpper().Trim();
                // Duplicates are matched against the dictionary's values, not its keys; a null
                // ConditionList throws here.
                if (ConditionList.ContainsValue(name))
                {
                    stkError.Visibility = Visibility.Visible;
                    txtError.Text = "Condition name already exist";
                }
                else
                {
                    // The flag is cleared before Close so that the Closing handler does not raise
                    // a second result.
                    isClosePressed = false;
                    if (EventResult != null) EventResult(MessageBoxResult.Yes, name);
                    this.Close();
                }
            }
            else
            {
                stkError.Visibility = Visibility.Visible;
                txtError.Text = "Enter the condition name";
            }
        }

        /// <summary>
        /// To close the SaveWindow popup
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            isClosePressed = false;
            // Cancel passes back the raw text, untrimmed and not uppercased.
            if (EventResult != null) EventResult(MessageBoxResult.No, txtName.Text);
            this.Close();
        }

        /// <summary>
        /// To show the popup
        /// </summary>
        public static void Show(string title, string message, string btn1Caption, string btn2Caption)
        {
            SaveWindow win = new SaveWindow();
            win.Header = title;
            win.txtMessage.Text = message;
            win.OKButton.Content = btn1Caption;
            win.CancelButton.Content = btn2Caption;

            win.CenterOnScreen();
            win.Focus();
            // EventResult is static, so every subscriber is told about every window, and
            // subscribers must detach themselves.
            win.ShowModal();
        }

        /// <summary>
        /// On window closed. This event trigger the EventResult
        /// </summary>
        private void C1Window_Closing(object sender, CancelEventArgs e)
        {
            // Only a close that did not come from OK or Cancel reports None.
            if (isClosePressed && EventResult != null) EventResult(MessageBoxResult.None, txtName.Text);
        }

        /// <summary>
        /// To reset the error msg
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            stkError.Visibility = Visibility.Collapsed;
            txtError.Text = "";
        }
    }
}
