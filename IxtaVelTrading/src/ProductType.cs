using IxtaVel.Common;


namespace IxtaVel.Trading
{
    /// <summary>
    /// A containerclass to hold the product type details to display in a
    /// Combobox using Databinding.
    /// 
    /// The ProductType class contains two member variable, ProductTypeID and ProductTypeName
    /// </summary>
    public class ProductType
    {
        /// <summary>
        /// Plain fields with no change notification; a binding shows the values present when the
        /// item is bound, and later edits are not pushed to the ComboBox.
        /// </summary>
        private string _ProductTypeID;
        private string _ProductTypeName;

        /// <summary>
        /// The constructor which initializes the ProductType value and description.
        /// </summary>
        public ProductType(string sProductTypeId, string sProductTypeName)
        {
            // Both values are stored as given; no null or empty check is made here.
            this.ProductTypeID = sProductTypeId;
            this.ProductTypeName = sProductTypeName;
        }

        /// <summary>
        /// ProductTypeID property
        /// </summary>
        public string ProductTypeID
        {
            get { return _ProductTypeID; }
            set { _ProductTypeID = value; }
        }

        /// <summary>
        /// ProductTypeName Property
        /// </summary>
        public string ProductTypeName
        {
            get { return _ProductTypeName; }
            set { _ProductTypeName = value; }
        }
    }
}
