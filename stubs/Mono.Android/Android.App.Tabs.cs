// Plain stand-in for the action bar's navigation tabs (Android.App.ActionBar.Tab and its listener,
// Mono.Android) and for attaching and detaching fragments (FragmentTransaction.Attach/Detach).
// Tabs are kept in the order added; selecting one tells the listener of the tab left and of the tab
// chosen within one fragment transaction, as Android does, and only in tabs navigation mode. A
// detached fragment loses its view and leaves the activity's lifecycle; attached again, it makes its
// view anew and takes the activity's state.
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace Android.App {

	public enum ActionBarNavigationMode {
		Standard = 0,
		Tabs = 2,
	}

	public partial class Activity {
		ActionBar actionBar;
	}

	public partial class ActionBar {
		readonly Activity activity;
		readonly List<Tab> tabs = new List<Tab> ();

		public ActionBar (Activity activity)
		{
			this.activity = activity;
		}

		public Tab SelectedTab { get; private set; }

		public int SelectedNavigationIndex => SelectedTab?.Position ?? -1;

		public Tab NewTab () => new Tab (this);

		public Tab GetTabAt (int index) => tabs [index];

		/// <summary>The first tab added is selected, as on Android.</summary>
		public void AddTab (Tab tab) => AddTab (tab, tabs.Count == 0);

		public void AddTab (Tab tab, bool setSelected)
		{
			tab.Position = tabs.Count;
			tabs.Add (tab);
			if (setSelected)
				SelectTab (tab);
		}

		public void SetSelectedNavigationItem (int position) => SelectTab (tabs [position]);

		public void SelectTab (Tab tab)
		{
			if (NavigationMode != ActionBarNavigationMode.Tabs)
				return;
			var transaction = activity.FragmentManager.BeginTransaction ();
			if (SelectedTab == tab) {
				tab.Listener?.OnTabReselected (tab, transaction);
			} else {
				if (SelectedTab != null)
					SelectedTab.Listener?.OnTabUnselected (SelectedTab, transaction);
				SelectedTab = tab;
				tab.Listener?.OnTabSelected (tab, transaction);
			}
			transaction.Commit ();
		}

		public partial class Tab : Java.Lang.Object {
			readonly ActionBar bar;

			internal Tab (ActionBar bar)
			{
				this.bar = bar;
			}

			public int Position { get; internal set; } = -1;

			public string Text { get; private set; }

			internal ITabListener Listener { get; private set; }

			public Tab SetText (string text)
			{
				Text = text;
				return this;
			}

			public Tab SetTabListener (ITabListener listener)
			{
				Listener = listener;
				return this;
			}

			/// <summary>What a tap on the tab does.</summary>
			public void Select () => bar.SelectTab (this);
		}

		public partial interface ITabListener : IJavaObject {
			void OnTabReselected (Tab tab, FragmentTransaction ft);
			void OnTabSelected (Tab tab, FragmentTransaction ft);
			void OnTabUnselected (Tab tab, FragmentTransaction ft);
		}
	}

	public partial class FragmentTransaction {
		public FragmentTransaction Attach (Fragment fragment) { manager.Attach (fragment); return this; }

		public FragmentTransaction Detach (Fragment fragment) { manager.Detach (fragment); return this; }
	}

	public partial class FragmentManager {
		internal void Attach (Fragment fragment)
		{
			if (added.Contains (fragment))
				return;
			added.Add (fragment);
			if (fragment.Id != 0)
				byId [fragment.Id] = fragment;
			fragment.PerformCreateView (fragment.Id == 0 ? null : activity.FindViewById<ViewGroup> (fragment.Id));
			if (activity.IsStarted)
				fragment.OnStart ();
			if (activity.IsResumed)
				fragment.OnResume ();
		}

		internal void Detach (Fragment fragment)
		{
			if (!added.Remove (fragment))
				return;
			if (activity.IsResumed)
				fragment.OnPause ();
			if (activity.IsStarted)
				fragment.OnStop ();
			fragment.PerformDestroyView ();
		}
	}

	public partial class Fragment {
		internal void PerformCreateView (ViewGroup container)
		{
			View = OnCreateView (Activity.LayoutInflater, container, null);
			if (View != null) {
				container?.AddView (View);
				OnViewCreated (View, null);
			}
			OnActivityCreated (null);
		}

		internal void PerformDestroyView ()
		{
			if (View == null)
				return;
			OnDestroyView ();
			(View.Parent as ViewGroup)?.RemoveView (View);
			View = null;
		}
	}
}
