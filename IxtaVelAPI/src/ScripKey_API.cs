/*
 * Identifies a scrip by market segment id and token, both freely settable; the segment defaults to
 * 0 and the token to null.
 */
namespace IxtaVel.API
{
    public class ScripKey_API
    {
        private int intMktSegId = 0;
        private string strToken;

        public int MktSegId
        {
            get { return this.intMktSegId; }
            set { intMktSegId = value; }
        }

        public string Token
        {
            get { return strToken; }
            set { strToken = value; }
        }
    }
}
