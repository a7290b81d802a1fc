/*
 * Holds index figures as a plain data object: five read-write properties, each passing straight
 * through to one private field, with no validation or derived values.
 */
namespace IxtaVel.Trading
{

    public class IndexInfoResponse
    {
        int _indexType;
        double _indexValue;
        double _closingIndexValue;
        /// <summary>
        /// Stays null until set, since nothing assigns a default.
        /// </summary>
        string _trend;
        ScripKey _scrip;

        public int IndexType
        {
            get { return _indexType; }
            set { _indexType = value; }
        }
        public double IndexValue
        {
            get { return _indexValue; }
            set { _indexValue = value; }
        }
        /// <summary>
        /// Stored independently of IndexValue; nothing here relates the two.
        /// </summary>
        public double ClosingIndexValue
        {
            get { return _closingIndexValue; }
            set { _closingIndexValue = value; }
        }
        public string Trend
        {
            get { return _trend; }
            set { _trend = value; }
        }
        public ScripKey Scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
        }
    }

}
