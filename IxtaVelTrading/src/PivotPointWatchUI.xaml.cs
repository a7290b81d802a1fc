/*
 * Shows pivot-point values for the scrips of a market watch in an embedded grid and lets the user
 * recalculate or export them. LoadPPW takes a MarketWatch, builds the grid columns once, fills the
 * grid's column-id maps and then queues the watch's pivot data load on the dispatcher. Every
 * column binds to a path under PPWData on each row. The save button writes the selected
 * calculation method and formula into each row's pivot data and recalculates it, and the export
 * button writes the grid to a user-chosen file. Two value converters and a small request data
 * class sit alongside the control.
 */
using C1.Silverlight;
using C1.Silverlight.FlexGrid;
using IxtaVel.Common;
using IxtaVel.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Linq;

namespace IxtaVel.Trading
{
    public partial class PivotPointWatchUI : UserControl
    {
        Dictionary<string, string> ppwColList = null;
        Dictionary<string, string> ppwColProps = null;
        /// <summary>
        /// The market watch passed to LoadPPW; null until then, and while it is null the save
        /// button does nothing.
        /// </summary>
        MarketWatch wtch = null;
        
        public ObservableCollection<PivotPointData> PPWScripList { get; set; }
        /// <summary>
        /// Column definitions created by BuildPPWColumn; LoadPPW treats a count of zero as "not
        /// built yet", which keeps the columns from being added to the grid twice.
        /// </summary>
        public ObservableCollection<C1.Silverlight.FlexGrid.Column> PPWColList { get; set; }
       
        /// <summary>
        /// The two combo boxes list the pivot preferences' methods and formulas and start on the
        /// user's current choices, so saving without touching them keeps those choices.
        /// </summary>
        public PivotPointWatchUI()
        {
            InitializeComponent();

            PPWColList = new ObservableCollection<C1.Silverlight.FlexGrid.Column>();

            cbCalcMethod.ItemsSource = UserTradingPreferences.PivotPointPreference.PPCalcMethods;
            cbCalcMethod.SelectedItem = UserTradingPreferences.PivotPointPreference.PPCalcMethod;

            cbFormula.ItemsSource = UserTradingPreferences.PivotPointPreference.PPFormulas;
            cbFormula.SelectedItem = UserTradingPreferences.PivotPointPreference.PPFormula;
        }
        List<C1.Silverlight.FlexGrid.Column> cols = new List<C1.Silverlight.FlexGrid.Column>();

        #region for MarketWatch PPW

        /// <summary>
        /// Creates 15 columns in grid order: previous-day open, high, low and close, then
        /// Resistance 4 down to 1, the pivot point, Support 1 to 4, and two hidden columns. Each
        /// binding path is relative to the row object, so every row must expose a PPWData member.
        /// Column names match the display names used in GetPPWColumnList.
        /// </summary>
        private void BuildPPWColumn()
        {
            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.PrevDayOpen"), Mode = BindingMode.TwoWay },
                ColumnName = "Previous Day Open",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Previous Day Open"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],               
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.PrevDayHigh") },
                ColumnName = "Previous Day High",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Previous Day High"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.PrevDayLow") },
                ColumnName = "Previous Day Low",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Previous Day Low"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.PrevDayClose"), Mode = BindingMode.TwoWay },
                ColumnName = "Previous Day Close",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Previous Day Close"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Resistance4"), Mode = BindingMode.TwoWay },
                ColumnName = "Resistance 4",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Resistance 4"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],              
                
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Resistance3"), Mode = BindingMode.TwoWay },
                ColumnName = "Resistance 3",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Resistance 3"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Resistance2"), Mode = BindingMode.TwoWay },
                ColumnName = "Resistance 2",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Resistance 2"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Resistance1"), Mode = BindingMode.TwoWay },
                ColumnName = "Resistance 1",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Resistance 1"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.PivotPoint") },
                ColumnName = "Pivot Point",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Pivot Point"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
                
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Support1") },
                ColumnName = "Support 1",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Support 1"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Support2") },
                ColumnName = "Support 2",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Support 2"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Support3") },
                ColumnName = "Support 3",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Support 3"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });

            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.Support4") },
                ColumnName = "Support 4",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("Support 4"),
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],                
            });
            
            // The method and formula columns stay hidden but remain in the grid and carry the
            // values that the save button compares against.
            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.CalculationMethod") },
                ColumnName = "PP Calculation Method",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("PP Calculation Method"),
                Visible = false,
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
                
            });
            this.PPWColList.Add(new C1.Silverlight.FlexGrid.Column()
            {
                Binding = new Binding() { Path = new System.Windows.PropertyPath("PPWData.PPFormula") },
                ColumnName = "PP formula",
                Header = IxtaVel.Common.ResourceManager.GetCultureSpecificValues("PP formula"), 
                Visible = false,
                Foreground = (System.Windows.Media.Brush)Application.Current.Resources["ForeWhite"],
            });
            
            // Columns are appended after any columns the grid already holds; calling this a second
            // time would add the whole set again.
            mktPPWatch.mwGrid.Columns.AddRange(PPWColList);
        }

        private string SetPPWColumnLayout()
        {
            string MWExtraColListProp = "|700|701|";
            
            MWExtraColListProp += "702|703|";
            MWExtraColListProp += "704|705|";
            
            MWExtraColListProp += "706|707|";
            
            MWExtraColListProp += "708|709|";
            
            MWExtraColListProp += "710|711|712";

            MWExtraColListProp += "CalcMethodFormulaType";
            return MWExtraColListProp;
        }

        /// <summary>
        /// The order of steps matters: column maps are replaced by GetPPWColumnList before the
        /// grid's own GetMWColumnList runs. The handler is attached before the load is queued with
        /// BeginInvoke, so the load runs on a later dispatcher pass and the completion event cannot
        /// fire before the subscription exists. A null watch leaves the field null and does nothing
        /// else.
        /// </summary>
        public void LoadPPW(MarketWatch mktWtch)
        {
            this.wtch = mktWtch;
            if (wtch != null)
            {
                if (PPWColList.Count == 0)
                    BuildPPWColumn();
                GetPPWColumnList();
                mktPPWatch.GetMWColumnList();
                mktPPWatch.mwGrid.ScrollIntoView(mktPPWatch.prevIndex, 0);
                // Each call adds one subscription; the handler removes one subscription each time
                // the event fires.
                wtch.evtPPWOHLCLoaded += new MarketWatch.PPWOHLCLoaded(mktWtch_evtPPWOHLCLoaded);
                this.Dispatcher.BeginInvoke(wtch.LoadPPWData);
            }
        }

        /// <summary>
        /// Detaches itself so the handler runs once per LoadPPW call; removal with a new delegate
        /// works because delegates compare equal on the same target and method.
        /// </summary>
        private void mktWtch_evtPPWOHLCLoaded()
        {
            this.wtch.evtPPWOHLCLoaded -= new MarketWatch.PPWOHLCLoaded(mktWtch_evtPPWOHLCLoaded);
        }


        /// <summary>
        /// Replaces both maps with new dictionaries on each call, so repeated calls never hit Add's
        /// duplicate-key exception. Ids 700 to 712 map to display names in the first map and to
        /// binding paths in the second; the method and formula entries exist only in the path map.
        /// Any exception is logged instead of being thrown.
        /// </summary>
        public void GetPPWColumnList()
        {
            mktPPWatch.MWExtraColList = new Dictionary<string, string>();
            mktPPWatch.MWExtraColProps = new Dictionary<string, string>();
            try
            {
                mktPPWatch.MWExtraColList.Add("700", "Previous Day Open");
                mktPPWatch.MWExtraColList.Add("701", "Previous Day High");
                mktPPWatch.MWExtraColList.Add("702", "Previous Day Low");
                mktPPWatch.MWExtraColList.Add("703", "Previous Day Close");
                mktPPWatch.MWExtraColList.Add("704", "Resistance 4");
                mktPPWatch.MWExtraColList.Add("705", "Resistance 3");
                mktPPWatch.MWExtraColList.Add("706", "Resistance 2");
                mktPPWatch.MWExtraColList.Add("707", "Resistance 1");
                mktPPWatch.MWExtraColList.Add("708", "Pivot Point");
                mktPPWatch.MWExtraColList.Add("709", "Support 1");
                mktPPWatch.MWExtraColList.Add("710", "Support 2");
                mktPPWatch.MWExtraColList.Add("711", "Support 3");
                mktPPWatch.MWExtraColList.Add("712", "Support 4");
          

                mktPPWatch.MWExtraColProps.Add("700", "PPWData.PrevDayOpen");
                mktPPWatch.MWExtraColProps.Add("701", "PPWData.PrevDayHigh");
                mktPPWatch.MWExtraColProps.Add("702", "PPWData.PrevDayLow");
                mktPPWatch.MWExtraColProps.Add("703", "PPWData.PrevDayClose");
                mktPPWatch.MWExtraColProps.Add("704", "PPWData.Resistance4");
                mktPPWatch.MWExtraColProps.Add("705", "PPWData.Resistance3");
                mktPPWatch.MWExtraColProps.Add("706", "PPWData.Resistance2");
                mktPPWatch.MWExtraColProps.Add("707", "PPWData.Resistance1");
                mktPPWatch.MWExtraColProps.Add("708", "PPWData.PivotPoint");
                mktPPWatch.MWExtraColProps.Add("709", "PPWData.Support1");
                mktPPWatch.MWExtraColProps.Add("710", "PPWData.Support2");
                mktPPWatch.MWExtraColProps.Add("711", "PPWData.Support3");
                mktPPWatch.MWExtraColProps.Add("712", "PPWData.Support4");
                // These keys are words rather than numbers and have no display-name entry, so they
                // only provide binding paths.
                mktPPWatch.MWExtraColProps.Add("CalcMethod", "PPWData.CalculationMethod");
                mktPPWatch.MWExtraColProps.Add("FormulaType", "PPWData.PPFormula");

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUC.cs", "GetMWColumnList", ex);
            }
        }

        #endregion

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (wtch != null)
            {
                foreach (MWData mwData in wtch.MWScripList)
                {
                    // Rows with no pivot data, or already on the chosen method and formula, are
                    // skipped.
                    if (mwData.PPWData == null)
                        continue;
                    else if (mwData.PPWData.CalculationMethod == cbCalcMethod.SelectedItem.ToString() && mwData.PPWData.PPFormula == cbFormula.SelectedItem.ToString())
                        continue;
                    
                    // Both values are set before CalculatePP so the recalculation sees the new
                    // method and formula together. For example, a row on one method switched to
                    // another has both fields updated, then its pivot levels recomputed.
                    mwData.PPWData.CalculationMethod = cbCalcMethod.SelectedItem.ToString();
                    mwData.PPWData.PPFormula = cbFormula.SelectedItem.ToString();
                    mwData.PPWData.CalculatePP();
                }
            }
        }

        #region Export to excel 
        /// <summary>
        /// The header list names seven identifying columns, then resistances, pivot, supports,
        /// method and formula; previous-day OHLC headers are not in it.
        /// </summary>
        private void btnExportToExcel_Click(object sender, RoutedEventArgs e)
        {

            string[] col = new string[] { "Exch.", "Symbol", "Scrip Desc", "Series", "Exp.Date", "Str.Price", "Opt.Type", "Resistance 4", 
            "Resistance 3", "Resistance 2", "Resistance 1", "Pivot Point",  "Support 1", "Support 2", "Support 3", "Support 4", "PP Calculation Method", "PP formula"}; 


            SaveFileDialog sf = new SaveFileDialog();
            sf.DefaultExt = "*.xls";
            sf.Filter = "Excel xls (*.xls)|*.xls|All files (*.*)|*.*";

            try
            {
                // A cancelled dialog returns before any file is opened.
                if (sf.ShowDialog() == false)
                    return;
                try
                {
                    // Disposing the writer also closes the stream returned by OpenFile, so the
                    // file is flushed and released when the block ends.
                    using (StreamWriter writer = new StreamWriter(sf.OpenFile()))
                    {
                        // The document is built from the grid's current rows and the header list,
                        // then saved as XML text into the chosen file.
                        XDocument doc = TradingMethods.GetExcelFile(true, false, true, mktPPWatch.mwGrid, col);
                        doc.Save(writer);
                    }
                }
                catch (Exception) { }
            }
            catch (System.Exception) { }
        }
        #endregion
    }

    #region Converters

    /// <summary>
    /// Adds thousand separators only when the general preference asks for it; otherwise, or when
    /// the value is null or does not parse as a double, the value is returned unchanged. The digits
    /// after the decimal point in the value's text choose the pattern.
    /// </summary>
    public class ValueSeparatorConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (UserPreference.General.UseThousandSep)
            {
                double val = 0;
                if (value != null && double.TryParse(value.ToString(), out val))
                {
                    string format = "";
                    // The length minus the dot index counts the dot plus the decimals: "1234.56"
                    // gives 7 - 4 = 3, so "#,0.00" yields "1,234.56". "1234567" has no dot and
                    // gives "1,234,567". "1.2345678" gives 9 - 1 = 8 and is rounded to "1.2346".
                    // "1234.5" gives 2 and falls to the last pattern, giving "1,234.5". With
                    // "#,#", a value of 0 formats as an empty string.
                    int decimalIndex = value.ToString().IndexOf(".");
                    if (decimalIndex < 0) format = "{0:#,#}";
                    else if (value.ToString().Length - decimalIndex == 3) format = "{0:#,0.00}";
                    else if (value.ToString().Length - decimalIndex == 4) format = "{0:#,0.000}";
                    else if (value.ToString().Length - decimalIndex == 5) format = "{0:#,0.0000}";
                    else if (value.ToString().Length - decimalIndex == 8) format = "{0:#,0.0000}";
                    else format = "{0:#,0.####################}";
                    // The value is converted again from the original object, not taken from the
                    // parsed val.
                    return String.Format(format, System.Convert.ToDouble(value));
                }
                else
                    return value;
            }
            else
                return value;
        }

        /// <summary>
        /// Formatted text is never converted back; a two-way binding through this converter would
        /// receive null.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Shows an element only for strictly positive values: 5.0 gives Visible, while 0.0 and -3.0
    /// give Collapsed.
    /// </summary>
    public class NegativeToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing needs a boxed double; an int, a string or null throws here instead of
            // converting.
            double i = (double)value;
            if (i > 0)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; any attempt to convert back throws.
            throw new System.NotSupportedException();
        }
    }


    #endregion
    
    /// <summary>
    /// Plain data holder; a new instance has BypassRequestStore false, no operation type set (0)
    /// and a null scrip list until the caller assigns one.
    /// </summary>
    public class MoreIndicesInfoRequest
    {
        /// <summary>
        /// Reads and writes the private field declared at the bottom of the class, whose
        /// initializer gives the false default.
        /// </summary>
        public bool BypassRequestStore { get { return bBypassRequestStore; } set { bBypassRequestStore = value; } }

        public int OperationType { get; set; }
        public List<ScripKey> ScripList { get; set; }
        public MoreIndicesInfoRequest()
        { }

        bool bBypassRequestStore = false;
    }
}
