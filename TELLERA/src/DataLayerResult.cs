namespace TELLERA
{
    /// <summary>
    /// Result of DataLayer.Login and of the ticket request every DataLayer call makes first.
    /// </summary>
    public enum DataLayerResult
    {
        Success,
        AuthenticationFailure,
        LicenseExpired,
        LicenseEarlyRenewal,
        SuccessEarlyRenewal,
        SuccessForceChangePassword
    }

    public partial class DataLayer
    {
        /// <summary>
        /// Update calls return the affected row count, so 1 means the record was saved.
        /// </summary>
        public enum FunctionReturnValue
        {
            UpdateSucceed = 1
        }
    }
}
