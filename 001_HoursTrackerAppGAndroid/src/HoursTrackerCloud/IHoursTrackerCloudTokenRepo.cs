/*
 * Storage contract for cloud credentials: reading the access token, its expiry and the refresh
 * token; saving tokens, subscription status and plans address; clearing tokens.
 */
using System;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {

	public interface IHoursTrackerCloudTokenRepo {

		string GetAccessToken();
		DateTime? GetAccessTokenExpiration();

		string GetRefreshToken();
		void PersistRefreshToken(
			string refreshToken, 
			string accessToken, 
			DateTime accessTokenExpiration
		);

		void PersistCloudStatus(
			CloudSubscriptionStatus status,
			DateTime expirationDateTimeUtc
		);

		void PersistSubscriptionPlansUri(Uri subscriptionPlansUri);

		void ClearTokens();

	}

}
