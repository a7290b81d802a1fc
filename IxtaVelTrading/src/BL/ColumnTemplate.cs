/*
 * Describes one column by its id, display name and sort and freeze flags; only the flag setters
 * raise change notifications, so bindings refresh for those and not for id or name.
 */
using GalaSoft.MvvmLight;
using IxtaVel.Common;
using System.Windows;
using System.Windows.Controls;

namespace IxtaVel.Trading.BL
{
	public class ColumnTemplate : BaseViewModel
	{
		#region Fields
		private string columnId;
		private string columnName;

		public string ColumnId
		{
			get { return columnId; }
			set { columnId = value; }
		}

		public string ColumnName
		{
			get { return columnName; }
			set { columnName = value; }
		}

		public bool ColumnSort
		{
			get { return bColumnSort; }
			// The name is a literal string, so renaming the property needs this string changed
			// too.
			set { bColumnSort = value; RaisePropertyChanged("ColumnSort"); }
		}

		public bool ColumnFreeze
		{
			get { return bColumnFreeze; }
			set { bColumnFreeze = value; RaisePropertyChanged("ColumnFreeze"); }
		}

		#endregion Fields

		/// <summary>
		/// Both flags start false.
		/// </summary>
		private bool bColumnSort = false;
		private bool bColumnFreeze = false;
	}

}
