namespace HoursTrackerApp.GAndroid.InAppBilling
{
    /// <summary>
    /// Checks a purchase's signature against the app's Play public key. That key is not part of
    /// these sources, so no signature verifies and no purchase is registered through it.
    /// </summary>
    class PurchaseSignatureVerifier
    {
        public bool Verify(string signedData, string signature)
        {
            return false;
        }
    }
}
