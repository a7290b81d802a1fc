namespace IxtaVel.Common
{
    /// <summary>
    /// Login modes compared with User.LoginMode (1 and 2, the refresh and live modes, are compared as numbers).
    /// </summary>
    public enum LoginModes
    {
        SuperUser = 3
    }
}
