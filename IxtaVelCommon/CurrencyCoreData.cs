namespace IxtaVel.Common
{
    /// <summary>
    /// Base of the currency converter's data: a view model whose user input can be cleared.
    /// </summary>
    public class CurrencyCoreData : BaseViewModel
    {
        protected virtual void ClearUserData(bool flag)
        {
            RemoveAllErrors();
        }
    }
}
