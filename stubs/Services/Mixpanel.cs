// Plain stand-in for the Mixpanel client library (Mixpanel). No event leaves the process: TrackAsync
// keeps nothing and completes at once.
using System.Threading.Tasks;

namespace Mixpanel {

	public partial class MixpanelClient {
		public MixpanelClient (string token, object config, object superProperties)
		{
			Token = token;
			SuperProperties = superProperties;
		}

		public string Token { get; }

		public object SuperProperties { get; }

		public Task<bool> TrackAsync (string @event, object properties)
		{
			return Task.FromResult (false);
		}
	}
}
