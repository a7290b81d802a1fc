namespace IxtaVel.Common
{
    /// <summary>
    /// Field names of the currency master request: each goes by its name, as "AccessToken=..." and
    /// "TemplateID=..." (CurrencyCalcContainer.CreateSubjectCategoryRequest).
    /// </summary>
    public enum eSendRequestInput
    {
        AccessToken
    }

    public enum eRepository
    {
        TemplateID
    }
}
