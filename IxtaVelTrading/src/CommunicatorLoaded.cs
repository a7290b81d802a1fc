/*
 * Declares an empty type whose only constructor takes no arguments.
 */
using System.Windows.Browser;

namespace IxtaVel.Trading
{
    public class CommunicatorLoaded
    {
        public CommunicatorLoaded()
        {
        }

    }
}
