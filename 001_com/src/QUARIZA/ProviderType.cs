namespace QUARIZA
{
    /// <summary>
    /// The sign-in providers by the names ThirdParty.GetThirdParty takes.
    /// </summary>
    public static class ProviderType
    {
        public const string GUEST = "GUEST";
    }
}
