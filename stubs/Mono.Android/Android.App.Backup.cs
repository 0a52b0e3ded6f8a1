// Plain stand-in for Android.App.Backup (Mono.Android): the backup manager and the backup agent base.
// There is no backup transport: DataChanged is counted and nothing is sent.
using Android.Content;
using Android.Runtime;

namespace Android.App.Backup {

	public partial class BackupManager : Java.Lang.Object {
		public BackupManager (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		/// <summary>How many times any backup manager was told the data changed.</summary>
		public static int DataChangedCount { get; private set; }

		public void DataChanged () => DataChangedCount++;
	}

	public abstract partial class BackupAgent : ContextWrapper {
		protected BackupAgent ()
		{
		}

		public virtual void OnCreate ()
		{
		}
	}

	public partial interface IBackupHelper : IJavaObject {
	}

	public partial class BackupAgentHelper : BackupAgent {
		protected BackupAgentHelper ()
		{
		}

		public void AddHelper (string keyPrefix, IBackupHelper helper)
		{
		}
	}

	public partial class FileBackupHelper : Java.Lang.Object, IBackupHelper {
		public FileBackupHelper (Context context, params string [] files)
		{
			Files = files;
		}

		public string [] Files { get; }
	}

	public partial class SharedPreferencesBackupHelper : Java.Lang.Object, IBackupHelper {
		public SharedPreferencesBackupHelper (Context context, params string [] prefGroups)
		{
			PrefGroups = prefGroups;
		}

		public string [] PrefGroups { get; }
	}
}
