using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// Captions in the user's culture; a caption with no entry is shown as written.
    /// </summary>
    public static class ResourceManager
    {
        public static Dictionary<string, string> CultureValues = new Dictionary<string, string>();

        public static string GetCultureSpecificValues(string strKey)
        {
            string strValue;
            if (strKey != null && CultureValues.TryGetValue(strKey, out strValue))
                return strValue;
            return strKey;
        }
    }
}
