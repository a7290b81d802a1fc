/*
 * Bottom-right toast popup that shows queued OnlineResponse alerts one at a time. TimerStart
 * queues an alert and, if the popup is closed, shows the oldest and starts the display timer. The
 * display timer's tick fades the popup out and starts a second timer, whose tick shows the next
 * queued alert or closes the popup. Hovering, moving or scrolling over the border pauses the
 * display timer and leaving restarts it; the border can also be dragged with the left button.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class ToastNotification : UserControl
    {
        /// <summary>
        /// Alerts waiting to be shown. Only TimerStart adds or removes entries; __timer_Tick and
        /// btnCancel_Click just check the count.
        /// </summary>
        private Queue<OnlineResponse> MessageQueue = null;
        public ToastNotification()
        {
            InitializeComponent();
            // Both fade storyboards animate the popup border, so fade-in and fade-out act on the
            // same element.
            Storyboard.SetTarget(FaderStory, NotificationPopUpBorder);
            Storyboard.SetTarget(HiddenFaderStory, NotificationPopUpBorder);
            InitTimerLoad();
            MessageQueue = new Queue<OnlineResponse>();
        }
        private void InitTimerLoad()
        {
            // POPUP_ALERT_TIMER is in milliseconds and is taken in whole seconds, so 1000 gives
            // the intervals below of 3 s and 2 s.
            int MsgTimeout2Sec = ConfigManager.POPUP_ALERT_TIMER / 1000;
            // Shows the current alert for three times that before the hide fade starts.
            _timer = new System.Windows.Threading.DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(MsgTimeout2Sec * 3)
            };
            _timer.Tick += new EventHandler(_timer_Tick);

            // Waits twice that after the hide fade starts before the popup either shows the next
            // queued alert or closes.
            __timer = new System.Windows.Threading.DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(MsgTimeout2Sec * 2)
            };
            __timer.Tick += new EventHandler(__timer_Tick);
        }
        /// <summary>
        /// The display time is over: stop the display timer, start the fade-out, and hand control
        /// to __timer.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            TimerStop();
            HiddenFaderStory.Begin();
            __timer.Start();
        }
        /// <summary>
        /// Stopped first so it fires once per hand-over. A non-empty queue calls TimerStart with
        /// null, which dequeues the next alert.
        /// </summary>
        private void __timer_Tick(object sender, EventArgs e)
        {
            __timer.Stop();
            if (MessageQueue.Count > 0)
                TimerStart(null);
            else
                NotificationPopUp.IsOpen = false;
        }



        #region Dependencies

        private System.Windows.Threading.DispatcherTimer _timer;
        private System.Windows.Threading.DispatcherTimer __timer;
        #endregion

        /// <summary>
        /// When false, closing the popup with Cancel still lets the remaining queue play after
        /// __timer's delay. When true, Cancel leaves the queue waiting for the next TimerStart.
        /// </summary>
        private bool _isBulkMessagesAllowed = false;
        public bool IsBulkMessagesAllowed
        {
            get
            {
                return _isBulkMessagesAllowed;
            }
            set
            {
                _isBulkMessagesAllowed = value;
            }
        }
        /// <summary>
        /// Enqueues the alert (if one is given); while the popup is open it waits its turn, otherwise
        /// the oldest queued alert is shown, so alerts appear in arrival order. With null and an
        /// empty queue, the current content is shown
        /// again.
        /// </summary>
        public void TimerStart(OnlineResponse objOnlineResp = null)
        {
            if (objOnlineResp != null)
            {
                MessageQueue.Enqueue(objOnlineResp);
                if (NotificationPopUp.IsOpen)
                    return;
            }
            if (MessageQueue.Count > 0)
                this.stplMessageContent.DataContext = MessageQueue.Dequeue();

            // Places the popup 100 units above the bottom and 325 left of the right edge of the
            // host content, using the size measured at show time.
            NotificationPopUp.VerticalOffset = Application.Current.Host.Content.ActualHeight - 100;
            NotificationPopUp.HorizontalOffset = Application.Current.Host.Content.ActualWidth - 325;
            NotificationPopUp.IsOpen = true;
            _timer.Start();
            FaderStory.Begin();
        }
        /// <summary>
        /// Stops only the display timer; a running __timer still ticks.
        /// </summary>
        public void TimerStop()
        {
            if (_timer.IsEnabled)
            {
                _timer.Stop();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.NotificationPopUp.IsOpen = false;
            TimerStop();
            if (!IsBulkMessagesAllowed && MessageQueue.Count > 0)
                __timer.Start();
        }

        /// <summary>
        /// Marking right-button events as handled keeps them from bubbling past the border.
        /// </summary>
        private void Border_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hovering pauses the display time and fades the popup back in, even in the middle of a
        /// fade-out.
        /// </summary>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            if (_timer.IsEnabled)
            {
                _timer.Stop();
            }
            FaderStory.Begin();
        }

        /// <summary>
        /// Restarts the full display interval and starts the fade-out. __timer is not started here,
        /// so the popup stays open until _timer ticks again.
        /// </summary>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!_timer.IsEnabled)
            {
                _timer.Start();
            }
            HiddenFaderStory.Begin();
        }


        #region Drag Window

        private bool isMouseCaptured;
        private UIElement uiElement;
        private Point mouseStartPosition;

        /// <summary>
        /// Any mouse movement over the border pauses the display timer, even when no drag is in
        /// progress.
        /// </summary>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            if (_timer.IsEnabled)
            {
                _timer.Stop();
            }
            uiElement = sender as Border;

            if (isMouseCaptured)
            {
                this.NotificationPopUpBorder.Cursor = System.Windows.Input.Cursors.Hand;
                double x = e.GetPosition(null).X - mouseStartPosition.X;
                double y = e.GetPosition(null).Y - mouseStartPosition.Y;

                // Adds the mouse movement since the last event to the popup's Canvas.Top and
                // Canvas.Left, then resets the start point. For example, a move from (200,100) to
                // (205,98) shifts the popup 5 right and 2 up.
                double posY = y + (Double)this.NotificationPopUp.GetValue(Canvas.TopProperty);
                double posX = x + (Double)this.NotificationPopUp.GetValue(Canvas.LeftProperty);

                this.NotificationPopUp.SetValue(Canvas.TopProperty, posY);
                this.NotificationPopUp.SetValue(Canvas.LeftProperty, posX);

                mouseStartPosition = e.GetPosition(null);
            }

        }

        private void Border_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (_timer.IsEnabled)
            {
                _timer.Stop();
            }
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            uiElement = sender as Border;

            // -1 marks that no drag is in progress; the next left-button press records a real
            // start point.
            mouseStartPosition.X = -1;
            mouseStartPosition.Y = -1;
            isMouseCaptured = false;
            this.NotificationPopUpBorder.Cursor = System.Windows.Input.Cursors.Arrow;
            uiElement.ReleaseMouseCapture();
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            uiElement = sender as Border;

            mouseStartPosition = e.GetPosition(null);
            isMouseCaptured = true;
            // Capturing the mouse keeps move and release events coming to the border even if a
            // fast drag leaves it.
            uiElement.CaptureMouse();

        }

        #endregion







    }
}
