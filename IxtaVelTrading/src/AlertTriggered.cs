/*
 * Pairs a ScripKey with an integer alert colour, each behind a plain read-write property.
 */
using IxtaVel.API;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class AlertTriggered
    {
        private ScripKey scripdet;
        private int alertcolor;

        public ScripKey ScripDet { get => scripdet; set => scripdet = value; }

        public int AlertColor { get => alertcolor; set => alertcolor = value; }
    }
    
}
