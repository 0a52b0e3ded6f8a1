/*
 * Turns a non-success HTTP response into CloudServiceErrorException, built from the status code
 * and the original HttpRequestException.
 */
using System.Net.Http;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {
  public static class HttpResponseMessageExtensions {
    public static void ThrowCloudServiceErrorExceptionIfNotSuccessful(
        this HttpResponseMessage message) {
      try {
        message.EnsureSuccessStatusCode();
      } catch (HttpRequestException exception) {
        throw new CloudServiceErrorException(message.StatusCode, exception);
      }
    }
  }
}
