/*
 * Two-thumb range slider that moves in fixed steps of one twentieth of its width and keeps the
 * thumbs from crossing. Each thumb's ValueChanged handler detaches both handlers, snaps the move
 * to exactly one step or back to the old position, and then reattaches them, so its own
 * assignments do not re-enter. The step counters LowerVal and UpperVal and the labels LowerRange
 * and UpperRange change together with the thumbs. On resize, the thumb positions are rebuilt from
 * the counters. Listeners learn of a new range through OnRangeChange only when a drag finishes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using GalaSoft.MvvmLight.Command;
using System.Windows.Controls.Primitives;
using System.ComponentModel;

namespace IxtaVel.Trading
{
    public partial class HeatMapRangeSlider : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by the DragCompleted handlers of both thumbs rather than on each step; the empty
        /// delegate lets it fire with no subscribers.
        /// </summary>
        public event System.EventHandler OnRangeChange = delegate { };
        
        // Depenendency property for LowerValue
        // Data type : Double value
        public static readonly DependencyProperty LowerValueProperty =
            DependencyProperty.Register("LowerValue", typeof(double), typeof(HeatMapRangeSlider), null);

        // Depenendency property for UpperValue
        // Data type : Double value
        public static readonly DependencyProperty UpperValueProperty =
            DependencyProperty.Register("UpperValue", typeof(double), typeof(HeatMapRangeSlider), null);

        // Depenendency property for CustomWidth
        // Data type : Double value
        public static readonly DependencyProperty CustomWidthProperty =
            DependencyProperty.Register("CustomWidth", typeof(double), typeof(HeatMapRangeSlider), null);

        /// <summary>
        /// Label for the lower end. It starts at -10 and is changed by one whenever LowerVal is, so
        /// it stays 10 below that counter; the setter raises PropertyChanged for bindings.
        /// </summary>
        private double lowerRange;
        public double LowerRange
        {
            get { return this.lowerRange; }
            set
            {
                this.lowerRange = value;
                OnPropertyChanged("LowerRange");
            }
        }

        /// <summary>
        /// Label for the upper end. It starts at 10 and moves with UpperVal, staying 10 below it;
        /// SetUpperValue refuses to push both thumbs once it reaches -9.
        /// </summary>
        private double upperRange;
        public double UpperRange
        {
            get { return this.upperRange; }
            set
            {
                this.upperRange = value;
                OnPropertyChanged("UpperRange");
            }
        }        
        

        public HeatMapRangeSlider()
        {
            InitializeComponent();
            this.LowerRange = -10;
            this.UpperRange = 10;
            LowerValue = (0);            
            LowerSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);
            UpperSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
        }

        /// <summary>
        /// Step indices of the thumbs in units of CustomWidth, starting at the left end (0) and the
        /// right end (20). CustSlider_SizeChanged multiplies them back into slider values.
        /// </summary>
        private int LowerVal = 0;
        private int UpperVal = 20;

        private void UpperSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Ignores value changes caused by CustSlider_SizeChanged repositioning the thumbs.
            if (isSizeChanged)
                return;
            try
            {
                // Both handlers are removed while this one writes slider values, so the snap-back
                // or one-step assignment does not fire either handler again; the finally block
                // restores them even if an exception is thrown.
                UpperSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
                LowerSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);

                if (e.OldValue > e.NewValue)//when thumb moves towards left
                {
                    // Differences are rounded to two decimals before comparing with CustomWidth,
                    // so a move that falls short of one step only by floating-point error still
                    // counts. A move of less than one step puts the thumb back where it was.
                    if (Math.Round(e.OldValue - e.NewValue, 2) >= CustomWidth)
                        SetUpperValue(e);
                    else
                        UpperSlider.Value = e.OldValue;
                }
                else//when thumb moves towards right
                {
                    // A move of at least one step advances the thumb by exactly one step from its
                    // old position, however far it was dragged.
                    if (Math.Round(e.NewValue - e.OldValue, 2) >= CustomWidth)//when range is more than the minimum custom width
                        SetUpperValInReversed(e);
                    else
                        UpperSlider.Value = e.OldValue;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                UpperSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
                LowerSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);
            }
        }        

        private void SetUpperValue(RoutedPropertyChangedEventArgs<double> e)
        {
            // Example with width 400 (CustomWidth 20): the lower thumb is at 60 and the upper
            // moves left from 120, giving a gap of 60. The upper thumb goes to 100, and UpperRange
            // and UpperVal drop by one.
            if (Math.Round(e.OldValue - LowerSlider.Value, 2) > CustomWidth//when range is more than the minimum custom width
                && LowerSlider.Value < UpperSlider.Value)//when both the lower and upper thumbs are on different sides
            {
                UpperSlider.Value = e.OldValue - CustomWidth;
                UpperRange = UpperRange - 1;
                UpperVal--;
            }
            else if (Math.Round(e.OldValue - LowerSlider.Value, 2) == CustomWidth
                && UpperRange != -9)//when range is equals to the minimum custom width
            {
                // Here the thumbs are exactly one step apart, so the upper thumb pushes the lower
                // one a step left as well. UpperRange -9 means upper is at step 1 and lower at
                // step 0, so that case is refused.
                UpperSlider.Value = e.OldValue - CustomWidth;
                LowerSlider.Value = LowerSlider.Value - CustomWidth;
                LowerRange = LowerRange - 1;
                UpperRange = UpperRange - 1;
                UpperVal--;
                LowerVal--;
            }
            else
            {
                // Reached when the thumbs are crossed or a push is blocked at the left end; the
                // thumb returns to its old position.
                UpperSlider.Value = e.OldValue;
            }
        }

        private void SetUpperValInReversed(RoutedPropertyChangedEventArgs<double> e)
        {
            // Moves right by exactly one step; nothing in this method checks an upper limit for
            // UpperVal.
            UpperSlider.Value = e.OldValue + CustomWidth;
            UpperRange = UpperRange + 1;
            UpperVal++;
        }

        /// <summary>
        /// Mirrors UpperSlider_ValueChanged for the lower thumb, with the same resize guard and the
        /// same detach and reattach around its own writes.
        /// </summary>
        private void LowerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (isSizeChanged)
                return;
            try
            {
                UpperSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
                LowerSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);

                if (e.OldValue > e.NewValue)//when thumb moves towards left
                {
                    if (Math.Round(e.OldValue - e.NewValue, 2) >= CustomWidth)
                        SetLowerValInReversed(e);
                    else
                        LowerSlider.Value = e.OldValue;
                }
                else//when thumb moves towards right
                {
                    if (Math.Round(e.NewValue - e.OldValue, 2) >= CustomWidth)//when range is more than the minimum custom width
                        SetLowerValue(e);
                    else
                        LowerSlider.Value = e.OldValue;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                LowerSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);
                UpperSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
            }
        }

        private void SetLowerValInReversed(RoutedPropertyChangedEventArgs<double> e)
        {
            // Moves left by exactly one step; nothing in this method checks a lower limit for
            // LowerVal.
            LowerSlider.Value = e.OldValue - CustomWidth;
            LowerRange = LowerRange - 1;
            LowerVal--;
        }

        private void SetLowerValue(RoutedPropertyChangedEventArgs<double> e)
        {
            // Mirror of SetUpperValue. With width 400, the lower thumb moves right from 60 while
            // the upper is at 120, a gap of 60, so lower goes to 80 and LowerRange rises by one.
            if (Math.Round(UpperSlider.Value - e.OldValue, 2) > CustomWidth//when range is more than the minimum custom width
                && LowerSlider.Value < UpperSlider.Value)//when both the lower and upper thumbs are on different sides
            {
                LowerSlider.Value = e.OldValue + CustomWidth;
                LowerRange = LowerRange + 1;
                LowerVal++;
            }
            else if (Math.Round(UpperSlider.Value - e.OldValue, 2) == CustomWidth
                && LowerRange != 9)//when range is equals to the minimum custom width
            {
                // At exactly one step apart, the lower thumb pushes the upper one a step right
                // too. LowerRange 9 means lower is at step 19 and upper at step 20, so that case
                // is refused.
                UpperSlider.Value = UpperSlider.Value + CustomWidth;
                LowerSlider.Value = e.OldValue + CustomWidth;
                LowerRange = LowerRange + 1;
                UpperRange = UpperRange + 1;
                LowerVal++;
                UpperVal++;
            }
            else
            {
                // Crossed thumbs or a blocked push leave the lower thumb at its old position.
                LowerSlider.Value = e.OldValue;
            }
        }


        #region Properties Declaration
        /// <summary>
        /// Get or set the Lower value
        /// </summary>
        public double LowerValue
        {
            get { return (double)GetValue(LowerValueProperty); }
            set { SetValue(LowerValueProperty, value); }
        }

        /// <summary>
        /// Get or set the Upper value
        /// </summary>
        public double UpperValue
        {
            get { return (double)GetValue(UpperValueProperty); }
            set { SetValue(UpperValueProperty, value); }
        }

        /// <summary>
        /// Get or set the CustomWidth 
        /// </summary>
        public double CustomWidth
        {
            get { return (double)GetValue(CustomWidthProperty); }
            set { SetValue(CustomWidthProperty, value); }
        }

        /// <summary>
        /// Measured width of CustSlider, raised through PropertyChanged; CustomWidth is derived
        /// from it on each resize.
        /// </summary>
        private double mainWidth;
        public double MainWidth
        {
            get { return this.mainWidth; }
            set
            {
                mainWidth = value;
                OnPropertyChanged("MainWidth");
            }
        }

        private void CustSlider_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // isSizeChanged makes both ValueChanged handlers return early while the thumbs are
                // repositioned; the handlers are also detached here and restored in finally.
                isSizeChanged = true;
                LowerSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);
                UpperSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
                this.MainWidth = CustSlider.ActualWidth;
                // Divides the width into 20 steps. With an ActualWidth of 400, each step is 20,
                // and LowerVal 3 puts the lower thumb at 60.
                CustomWidth = MainWidth / 20;
                // UpperValue of 0 means it was never set, and a match with oldWidth means it still
                // holds the previous width. In either case it takes the new width and only the
                // lower thumb is placed from its counter; otherwise both thumbs are placed from
                // LowerVal and UpperVal.
                if (UpperValue == 0 || oldWidth == UpperValue)
                {
                    UpperValue = MainWidth;
                    LowerSlider.Value = CustomWidth * LowerVal;
                }
                else
                {
                    LowerSlider.Value = CustomWidth * LowerVal;
                    UpperSlider.Value = CustomWidth * UpperVal;
                }
                oldWidth = MainWidth;
            }
            catch (Exception)
            {
            }
            finally
            {
                LowerSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LowerSlider_ValueChanged);
                UpperSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(UpperSlider_ValueChanged);
                isSizeChanged = false;
            }
        }

        private bool isSizeChanged = false;
        /// <summary>
        /// Width recorded at the previous resize (0 before the first), used to tell whether
        /// UpperValue still follows the width.
        /// </summary>
        private double oldWidth = 0;

        #endregion

        private void OnClick(object sender, MouseButtonEventArgs e)
        {
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private void UpperThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            OnRangeChange(this, EventArgs.Empty);
        }

        private void LowerThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            OnRangeChange(this, EventArgs.Empty);
        }


    }
}
