using C1.Silverlight.FlexGrid;

namespace IxtaVel.Common
{
    /// <summary>
    /// Shows the grid's column headers in the user's language; a header with no entry stays as written.
    /// </summary>
    public static class FlexGridExtensions
    {
        public static void ApplyMultiLangSupport(this C1FlexGrid grid)
        {
            foreach (Column column in grid.Columns)
                column.Header = ResourceManager.GetCultureSpecificValues(column.Header);
        }
    }
}
