// Plain stand-in for service binding and broadcasts of Android.Content (Mono.Android): BindService
// records the binding for whoever plays Android's part to connect, and SendBroadcast hands the intent
// at once to the receivers registered in the process whose filter has its action.
using System.Collections.Generic;
using System.Linq;

namespace Android.Content {

	public partial class Context {
		static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> registeredFilters = new List<KeyValuePair<BroadcastReceiver, IntentFilter>> ();

		readonly List<KeyValuePair<Intent, IServiceConnection>> serviceBindings = new List<KeyValuePair<Intent, IServiceConnection>> ();

		/// <summary>Every binding asked for with BindService, in order.</summary>
		public IList<KeyValuePair<Intent, IServiceConnection>> ServiceBindings {
			get { lock (serviceBindings) return serviceBindings.ToList (); }
		}

		bool KeepBinding (Intent service, IServiceConnection conn)
		{
			lock (serviceBindings)
				serviceBindings.Add (new KeyValuePair<Intent, IServiceConnection> (service, conn));
			return true;
		}

		static void KeepFilter (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (registeredFilters)
				registeredFilters.Add (new KeyValuePair<BroadcastReceiver, IntentFilter> (receiver, filter));
		}

		static void DropFilter (BroadcastReceiver receiver)
		{
			lock (registeredFilters)
				registeredFilters.RemoveAll (entry => entry.Key == receiver);
		}

		void Deliver (Intent intent)
		{
			List<BroadcastReceiver> receivers;
			lock (registeredFilters)
				receivers = registeredFilters.Where (entry => entry.Value != null && entry.Value.HasAction (intent.Action)).Select (entry => entry.Key).ToList ();
			foreach (var receiver in receivers)
				receiver.OnReceive (this, intent);
		}
	}
}
