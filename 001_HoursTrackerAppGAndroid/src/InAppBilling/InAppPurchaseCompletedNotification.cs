namespace HoursTrackerApp.GAndroid.InAppBilling
{
    /// <summary>
    /// Posted once when a product becomes purchased; carries the product id.
    /// </summary>
    public class InAppPurchaseCompletedNotification : NotificationCenterNotification<InAppPurchaseCompletedNotification>
    {
        public InAppPurchaseCompletedNotification(string productId)
        {
            ProductId = productId;
        }

        public string ProductId { get; }

        public override bool Equals(InAppPurchaseCompletedNotification other)
        {
            return other != null && other.ProductId == ProductId;
        }
    }
}
