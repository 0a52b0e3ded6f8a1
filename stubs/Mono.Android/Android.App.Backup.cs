// Plain stand-in for Android.App.Backup (Mono.Android): the backup manager and the backup agent base.
// There is no backup transport: DataChanged is counted and nothing is sent.
using System;
using Android.Content;
using Android.OS;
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

		public static void DataChanged (string packageName) => DataChangedCount++;
	}

	public sealed partial class BackupDataInput : Java.Lang.Object {
	}

	public sealed partial class BackupDataOutput : Java.Lang.Object {
	}

	public abstract partial class BackupAgent : ContextWrapper {
		protected BackupAgent ()
		{
		}

		protected BackupAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual void OnCreate ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public abstract void OnBackup (ParcelFileDescriptor oldState, BackupDataOutput data, ParcelFileDescriptor newState);

		public abstract void OnRestore (BackupDataInput data, int appVersionCode, ParcelFileDescriptor newState);
	}

	public partial interface IBackupHelper : IJavaObject {
	}

	public partial class BackupAgentHelper : BackupAgent {
		protected BackupAgentHelper ()
		{
		}

		protected BackupAgentHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public void AddHelper (string keyPrefix, IBackupHelper helper)
		{
		}

		public override void OnBackup (ParcelFileDescriptor oldState, BackupDataOutput data, ParcelFileDescriptor newState)
		{
		}

		public override void OnRestore (BackupDataInput data, int appVersionCode, ParcelFileDescriptor newState)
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

namespace Android.OS {

	public partial class ParcelFileDescriptor : Java.Lang.Object {
	}
}
