// The module's DataGrid names are ComponentOne's (C1.Silverlight.DataGrid); files that also import
// System.Windows.Controls would find WPF's types of the same names, so these names are bound to
// the C1 ones for the whole module.
global using DataGridCell = C1.Silverlight.DataGrid.DataGridCell;
global using DataGridColumn = C1.Silverlight.DataGrid.DataGridColumn;
global using DataGridRow = C1.Silverlight.DataGrid.DataGridRow;
global using DataGridRowDetailsEventArgs = C1.Silverlight.DataGrid.DataGridRowDetailsEventArgs;
global using DataGridRowEventArgs = C1.Silverlight.DataGrid.DataGridRowEventArgs;
global using DataGridSelectionMode = C1.Silverlight.DataGrid.DataGridSelectionMode;
global using DataGridTemplateColumn = C1.Silverlight.DataGrid.DataGridTemplateColumn;
global using DataGridTextColumn = C1.Silverlight.DataGrid.DataGridTextColumn;
