using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IxtaVel.Common
{
    /// <summary>
    /// A data set as the trading services send it: tables keyed by their index ("0", "1", ...).
    /// </summary>
    [DataContract]
    public class SLDataSet
    {
        public SLDataSet()
        {
            Tables = new Dictionary<string, SLDataTable>();
        }

        [DataMember]
        public Dictionary<string, SLDataTable> Tables { get; set; }
    }

    /// <summary>
    /// One table: its columns keyed by column name and its rows keyed by the row index ("0", "1", ...).
    /// </summary>
    [DataContract]
    public class SLDataTable
    {
        public SLDataTable()
        {
            Columns = new Dictionary<string, SLDataColumn>();
            Rows = new Dictionary<string, SLDataRow>();
        }

        [DataMember]
        public Dictionary<string, SLDataColumn> Columns { get; set; }

        [DataMember]
        public Dictionary<string, SLDataRow> Rows { get; set; }
    }

    /// <summary>
    /// One row: the value of each column keyed by the column name.
    /// </summary>
    [CollectionDataContract(ItemName = "Cell", KeyName = "Column", ValueName = "Value")]
    public class SLDataRow : Dictionary<string, object>
    {
    }

    /// <summary>
    /// A column and the full name of the type its values have.
    /// </summary>
    [DataContract]
    public class SLDataColumn
    {
        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public string FullTypeName { get; set; }
    }
}
