/*
 * Declares two plain data carriers for alerts. AlertEventArgs is an event payload with a success
 * flag, a response text and a BhavCopyData. AlertCondition has five string properties, each
 * wrapping a private field with no validation or conversion.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using IxtaVel.API;
using C1.Silverlight;
using C1.Silverlight.DataGrid;
using System.ServiceModel;
using System.Windows.Controls.Primitives;
using C1.Silverlight.DataGrid.Filters;


namespace IxtaVel.Trading
{
    public class AlertEventArgs : EventArgs
    {
        public bool ResponseStatus;
        public String ResponseString;
        public BhavCopyData BhavCopy;
    }

    /// <summary>
    /// All five values are held as strings, so any numeric parameter or operator is parsed or
    /// checked by whatever consumes the condition; unset properties stay null.
    /// </summary>
    public class AlertCondition
    {
        private String _PredefinedId;

        public String PredefinedId
        {
            get { return _PredefinedId; }
            set { _PredefinedId = value; }
        }
        private String _Param1;

        public String Param1
        {
            get { return _Param1; }
            set { _Param1 = value; }
        }
        private String _Param2;

        public String Param2
        {
            get { return _Param2; }
            set { _Param2 = value; }
        }
        private String _Operator;

        public String Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }
        private String _Condition;

        public String Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }
    }
}
