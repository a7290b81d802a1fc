/*
 * Defines two EventArgs carriers that each hold one string, a column layout or a sort column. The
 * constructor stores the string through the property, and a public setter lets handlers replace it
 * afterwards.
 */
using System;

namespace IxtaVel.Trading
{
		public class DraggedColumEventArgs : EventArgs
		{
				string strColumnLayout;
				public DraggedColumEventArgs(string columnLayout)
				{
						ColumnLayout = columnLayout;
				}
				public string ColumnLayout
				{
						get { return strColumnLayout; }
						set { strColumnLayout = value; }
				}
		}

		public class SortedColumnEventArgs : EventArgs
		{
				string strSortColumnOn;
				public SortedColumnEventArgs(string sortColumnOn)
				{
						SortColumnOn = sortColumnOn;
				}
				public string SortColumnOn
				{
						get { return strSortColumnOn; }
						set { strSortColumnOn= value; }
				}
		}
}
