/*
 * Holds one row of grid data: a text label, two optional decimal amounts and a colour-type string,
 * each behind a property that stores and returns it unchanged.
 */
using System;
using IxtaVel.API;

namespace IxtaVel.Trading
{
    public class PPGridViewData
    {
        private string label;
        /// <summary>
        /// Nullable, so a row can leave its amount empty.
        /// </summary>
        private System.Nullable<decimal> value;
        private System.Nullable<decimal> midPoint;
        private string colorType;

        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public System.Nullable<decimal> Value
        {
            get
            {
                // The getter has no value parameter, so this name refers to the field.
                return value;
            }
            set
            {
                // The field shares its name with the setter's implicit value parameter, so this.
                // is needed to reach the field; without it the parameter would be assigned to
                // itself.
                this.value = value;
            }
        }

        public System.Nullable<decimal> MidPoint
        {
            get
            {
                return midPoint;
            }
            set
            {
                midPoint = value;
            }
        }

        public string ColorType
        {
            get
            {
                return colorType;
            }
            set
            {
                colorType = value;
            }
        }


    }
}
