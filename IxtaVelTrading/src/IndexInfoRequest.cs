/*
 * Declares a request class with no members, so its instances carry no data.
 */
using IxtaVel.API;
using IxtaVel.Common;


namespace IxtaVel.Trading
{
    public class IndexInfoRequest
    {
        
      
    }
}
