/*
 * Holds an OAuth token response. Property names match its snake_case JSON keys.
 */
namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {
  public class OAuthResult {
    public OAuthResult() {}

    public string refresh_token {get; set;}
    public string access_token {get; set;}
    /// <summary>
    /// Token lifetime, which in OAuth is given in seconds.
    /// </summary>
    public int expires_in {get; set;}
  }
}
