using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.OS;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.Jobs;
using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Model;
using NodaTime;
using Payload;
using Math = System.Math;

namespace HoursTrackerApp.GAndroid.Locations
{
	/// <summary>
	/// Establishes a connection with <see cref="GoogleApiClient" />, and provides
	/// methods to request job updates and add job geofences.
	/// </summary>
	public class LocationTracker : Java.Lang.Object,
		GoogleApiClient.IConnectionCallbacks,
		GoogleApiClient.IOnConnectionFailedListener
	{
		private const string LogTag = nameof(LocationTracker);

		/// <summary>
		/// Distinct request codes stop the location and geofence broadcasts from replacing each
		/// other. UpdateCurrent refreshes the extras of an existing intent.
		/// </summary>
		private const int LocationPendingIntentId = 0;
		private const int GeofencePendingIntentId = 1;

		/// <summary>
		/// Set when the Google API client fails to connect or is disconnected.
		/// </summary>
		private TaskCompletionSource<object> _connectedEvent;

		private GoogleApiClient _googleApiClient;

		/// <summary>
		/// Queue of set-up operations; pending ones are dropped when a new set-up starts.
		/// </summary>
		private readonly CultureOperationQueue _culturedOperationQueue = CultureRetainingOperationQueueFactory.Create();

		/// <summary>
		/// Job Locations with Geofence registered. Populated by HandleAddGeofencesResult.
		/// </summary>
		private readonly Dictionary<int, JobLocationRecord> _jobLocationRecords = new Dictionary<int, JobLocationRecord>();

		private LocationTracker()
		{
			// The constructor runs once through the Lazy singleton, so these handlers are
			// registered only once.
			NotificationCenter<AppScope>.DefaultCenter.SubscribeSticky(this, SetUpHandler);
			NotificationCenter<LocationPreferencesChangedNotification>.DefaultCenter.SubscribeSticky(this, locationTrackingEnabledChangedHandler);
		}

		/// <summary>
		/// Singleton.
		/// </summary>
		private static readonly Lazy<LocationTracker> _instanceLock =
			new Lazy<LocationTracker>(() => new LocationTracker());

		private static readonly object _recordListUpdateLock = new object();

		public static LocationTracker Instance => _instanceLock.Value;

		public static void ClearLocationRecords()
		{
			lock (_recordListUpdateLock)
			{
				Instance._jobLocationRecords.Clear();
			}
		}

		public void HandleAddGeofencesResult(Statuses status, GeofencingRequest request)
		{
			Task.Run(async () =>
			{
				var fenceRequestIds = request.Geofences.Select(g => g.RequestId).ToArray();

				if (status.IsSuccess)
				{
					// Jobs are loaded before the lock because await cannot appear inside a lock
					// block.
					Dictionary<int, JobUiView> jobsById = (await HoursTrackerUiModel.JobsAnyOrder).ToDictionary(j => j.Job.JobId);

					lock (_recordListUpdateLock)
					{
						// On success the records are rebuilt from this request's fences only. Jobs
						// no longer in the model are not recorded.
						_jobLocationRecords.Clear();

						foreach (string fenceId in fenceRequestIds)
						{
							int jobId;
							if (TryParseGeofenceId(fenceId, out jobId))
							{
								JobUiView job;
								if (jobsById.TryGetValue(jobId, out job))
								{
									_jobLocationRecords.Add(jobId, new JobLocationRecord(job.Job.Coordinate, job.Job.LocationRadius, fenceId));
								}
							}
						}
					}
				}
				else
				{
					var joinedFenceRequestIds = string.Join(",", fenceRequestIds);
					AndroidLog.Warn(LogTag, "Unable to add geofences: {0}", joinedFenceRequestIds);
					NotificationCenter<UnableToAddGeofencesNotification>.DefaultCenter.PostNotification(this, new UnableToAddGeofencesNotification(status));

					lock (_recordListUpdateLock)
					{
						foreach (string fenceId in fenceRequestIds)
						{
							int jobId;
							if (TryParseGeofenceId(fenceId, out jobId))
							{
								// Dropping the records makes IsLocationTheSameAsGeofenceRecord
								// return false, so the next pass tries these fences again.
								_jobLocationRecords.Remove(jobId);
							}
						}
					}
				}

				// Disconnect completes _connectedEvent, which releases the Wait in SetUp.
				Disconnect();
			})
				.ContinueWith(task => {});
		}

		private async Task<bool> UpdateGeofences()
		{
			var geofenceBuilder = new GeofenceBuilder();
			var geofences = new List<IGeofence>();

			if (LocationSettings.ShouldWatchForFenceCrossings)
			{
				var jobs = await GetNearestJobsForGeofencing();

				// A zero coordinate means the job has no location, so it gets no fence.
				foreach (JobUiView job in jobs.Where(j => !LocationCoordinate2D.IsInvalidCoordinate(j.Job.Coordinate)))
				{
					string geofenceId = GetGeofenceIdForJobUiView(job);
					
					// If this location is the same, we don't have to update our geofences.
					if (!IsLocationTheSameAsGeofenceRecord(job.Job))
					{
						IGeofence geofence = geofenceBuilder
							// Set the request ID of the geofence. This is a string to identify this
							// geofence.
							.SetRequestId(geofenceId)

							// Set the circular region of this geofence.
							.SetCircularRegion(job.Job.Coordinate.Latitude, job.Job.Coordinate.Longitude,
								(float) job.Job.LocationRadius)

							// How long the fence will last. Set to never.
							.SetExpirationDuration(-1)

							// Set the transition types of interest. Alerts are only generated for these
							// transitions. We track dwell and exit transitions.
							.SetTransitionTypes(Geofence.GeofenceTransitionDwell | Geofence.GeofenceTransitionExit)

							.SetLoiteringDelay((int) TimeSpan.FromSeconds(20).TotalMilliseconds)

							.SetNotificationResponsiveness((int) TimeSpan.FromMinutes(1).TotalMilliseconds)

							// Create the geofence.
							.Build();

						geofences.Add(geofence);
					}
				}
			}

			// False tells callers that no request was sent and that they must disconnect
			// themselves.
			if (!geofences.Any())
			{
				return false;
			}

			// Specify geofences and initial triggers.
			var geofencingRequest = new GeofencingRequest.Builder()
				.AddGeofences(geofences)
				.Build();

			var geofenceStatus = await LocationServices.GeofencingApi.AddGeofencesAsync(
				_googleApiClient, geofencingRequest, GetGeofencePendingIntent());

			HandleAddGeofencesResult(geofenceStatus, geofencingRequest);

			return true;
		}

		/// <summary>
		/// Geofences are required to have id's, since we support multiple jobs
		/// with the same name we can't use their name.
		/// </summary>
		private string GetGeofenceIdForJobUiView(JobUiView job)
		{
			return GetGeofenceIdForJob(job.Job.JobId, job.Job.JobName);
		}

		private static string GetGeofenceIdForJob(int jobId, string jobName)
		{
			// The job ID comes before the name so it can be parsed back whatever the name holds.
			// For example, job 5 named "Site" gives "HoursTrackerApp:5:Site".
			return $"HoursTrackerApp:{jobId}:{jobName}";
		}

		/// <summary>
		/// Returns the Job Geofence ID.
		/// </summary>
		/// <returns><c>true</c>, if geofence identifier was parsed, <c>false</c> otherwise.</returns>
		/// <param name="fenceId">Fence identifier.</param>
		/// <param name="jobId">Job identifier.</param>
		public static bool TryParseGeofenceId(string fenceId, out int jobId)
		{
			jobId = int.MinValue;

			if (fenceId == null || !fenceId.StartsWith("HoursTrackerApp:")) {  // (HoursTrackerApp:5:Company Name)
				return false;
			}
			// A limit of 3 keeps any colons in the job name in the last piece. For example,
			// "HoursTrackerApp:5:A:B" splits into "HoursTrackerApp", "5" and "A:B". An ID without
			// a second colon yields fewer pieces.
			var idPieces = fenceId.Split(new[] { ':' }, 3); // (HoursTrackerApp, 5, Company Name)
			if (idPieces.Length != 3) // Just to be safe (Company Name may have a :)
			{
				return false;
			}

			// If this parse fails, jobId ends up as 0 and not int.MinValue.
			return int.TryParse(idPieces[1], out jobId);
		}

		private void SignOut()
		{
			SetUp(false);
		}

#region GooglePlayServices.Locations Connection

		/// <summary>
		/// Called when the location preferences change. Falls back from the nearest sort order
		/// when location tracking is disabled, then sets up the tracker again.
		/// </summary>
		private void HandleLocationTrackingDisabled()
		{
			if (!LocationSettings.IsLocationTrackingEnabled)
			{
				if (JobsListFragment.GetJobsListOrderSelection() == UiModelJobSortOrder.Nearest)
				{
					// Nearest ordering needs a location, so the list falls back to A-Z when
					// tracking is off.
					JobsListFragment.SetJobsListOrderSelection(UiModelJobSortOrder.AtoZ);
				}
			}

			// Forced so that turning tracking off still connects and unregisters updates and
			// fences.
			SetUp(true);
		}

		/// <summary>
		/// This might take a while.
		/// </summary>
		/// <returns>The jobs.</returns>
		public async Task<List<JobUiView>> GetNearestJobsForGeofencing()
		{
			var allJobs = await HoursTrackerUiModel.JobsAnyOrder;

			var byNearest = LocationTrackerReceiver.SortJobsNearestThenAZ(allJobs);

			// Caps the job list at 99 to stay under the Play Services limit of 100 active
			// geofences per app.
			return byNearest
				.Take(99).ToList();
		}

		private bool IsLocationTheSameAsGeofenceRecord(Job job)
		{
			JobLocationRecord jobLocationRecord;
			if (_jobLocationRecords.TryGetValue(job.JobId, out jobLocationRecord))
			{
				if (job.Coordinate == jobLocationRecord.Coordinate)
				{
					// Radii within half a metre count as the same. For example, 100.3 against a
					// recorded 100.0 matches, but 100.5 does not.
					if (Math.Abs(job.LocationRadius - jobLocationRecord.Radius) < 0.5)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Sets the tracker up again once a previous connection attempt has finished.
		/// </summary>
		public void UpdateJobsForCurrentLocation()
		{
			// Only starts again once the previous attempt has finished, because SetUp drops queued
			// work and builds a new client.
			if (_connectedEvent.Task.IsCompleted)
			{
				SetUp();
			}
		}

		/// <summary>
		/// Called only AFTER there's a valid, re-authenticated session.
		/// </summary>
		/// <param name="force">If set to <c>true</c> force.</param>
		public void SetUp(bool force = false)
		{
			// Remove all pending work that hasn't been executed yet, it's no longer relevant.
			_culturedOperationQueue.CancelPending();

			var task = _culturedOperationQueue.Enqueue(cqe => {

				if (cqe.IsCanceled)
				{
					return;
				}

				// A forced set-up connects even with tracking off. OnConnected then removes
				// location updates and fences instead of leaving them registered.
				if (!force)
				{
					if (!LocationSettings.IsLocationTrackingEnabled)
					{
						return;
					}
				}

				if (!ConnectToPlayServices())
				{
					return;
				}

				// Checked again because a newer SetUp may have arrived while Play Services
				// availability was checked. This stops a stale operation from replacing the
				// client.
				if (cqe.IsCanceled)
				{
					return;
				}

				// Cancel any pending past requests.
				if (_connectedEvent != null)
				{
					// Releases anything still waiting on the previous attempt before the field is
					// replaced.
					_connectedEvent.TrySetCanceled();
				}

				_connectedEvent = new TaskCompletionSource<object>();

				_googleApiClient = new GoogleApiClient.Builder(Application.Context)
					.AddConnectionCallbacks(this)
					.AddOnConnectionFailedListener(this)
					.AddApi(LocationServices.API)
					.Build();
				
				_googleApiClient.Connect();

				// Blocks this queued operation until the connection ends through failure,
				// disconnect or Disconnect(), so the next queued set-up never runs alongside a
				// live client.
				_connectedEvent.Task.Wait();

			});
		}

		/// <summary>
		/// Nothing completes _connectedEvent here, so SetUp keeps waiting during a suspension.
		/// </summary>
		public void OnConnectionSuspended(int cause)
		{
			// GoogleApiClient will automatically attempt to restore the connection.
		}

		public void OnConnectionFailed(Android.Gms.Common.ConnectionResult result)
		{
			if (result.HasResolution)
			{
				AndroidLog.Warn(LogTag, "Google API Client Connection failed, but has resolution.");
			}
			else
			{
				AndroidLog.Warn(LogTag, "Google API Client Connection failed: {0}", result.ErrorCode);
			}
			
			_connectedEvent.SetResult(null);
		}

		/// <summary>
		/// Gets the location updates pending intent.
		/// </summary>
		/// <returns>The location updates pending intent.</returns>
		private static PendingIntent GetLocationUpdatesPendingIntent()
		{
			var intent = LocationTrackerReceiver.CreateIntentForLocationUpdates();
			return PendingIntent.GetBroadcast(Application.Context, LocationPendingIntentId, intent, PendingIntentFlags.UpdateCurrent);
		}

		/// <summary>
		/// Gets a PendingIntent to be sent for each geofence transition.
		/// </summary>
		/// <returns>A PendingIntent for the receiver that handles geofence transitions.</returns>
		private static PendingIntent GetGeofencePendingIntent()
		{
			var intent = LocationTrackerReceiver.CreateIntentForGeofences();
			return PendingIntent.GetBroadcast(Application.Context, GeofencePendingIntentId, intent, PendingIntentFlags.UpdateCurrent);
		}

		/// <summary>
		/// Disconnects the google api client and releases our future task.
		/// </summary>
		private void Disconnect()
		{
			_googleApiClient.Disconnect();

			// Just in case.
			_connectedEvent.SetResult(null);
		}

		/// <summary>
		/// Requests or removes location updates for the jobs retrieved for location specific tracking.
		/// </summary>
		/// <param name="jobs">Jobs.</param>
		private void HandleJobsForCurrentLocation(IEnumerable<JobUiView> jobs)
		{
			var locationUpdatesNeeded = false;
			int? locationUpdateQualityPriority = null;

			if (LocationSettings.IsLocationTrackingEnabled)
			{
				if (JobsListFragment.GetJobsListOrderSelection() == UiModelJobSortOrder.Nearest)
				{
					locationUpdatesNeeded = true;
					if (LocationSettings.PowerUsage == LocationAwarenessPowerUsage.LeastPower)
					{
						locationUpdateQualityPriority = LocationRequest.PriorityBalancedPowerAccuracy;
					}
					else
					{
						locationUpdateQualityPriority = LocationRequest.PriorityHighAccuracy;
					}
				}
				else if (LocationSettings.ShouldWatchForFenceCrossings && jobs.Any(j => !LocationCoordinate2D.IsInvalidCoordinate(j.Job.Coordinate)))
				{
					locationUpdatesNeeded = true;

					if (LocationSettings.PowerUsage == LocationAwarenessPowerUsage.LeastPower)
					{
						locationUpdateQualityPriority = LocationRequest.PriorityBalancedPowerAccuracy;
					}
					else
					{
						// Currently the default preference, since we prefer more accurate geofence checks.
						locationUpdateQualityPriority = LocationRequest.PriorityHighAccuracy;
					}
				}
			}

			if (locationUpdatesNeeded && locationUpdateQualityPriority != null)
			{
				// Updates come nominally every 8 minutes and never faster than every 30 seconds.
				// They only arrive after a move of at least 20 metres.
				var locationRequest = new LocationRequest()
					.SetPriority(locationUpdateQualityPriority.Value)
					.SetFastestInterval((long)TimeSpan.FromSeconds(30).TotalMilliseconds)
					.SetSmallestDisplacement(20) //  Metres
					.SetInterval((long)TimeSpan.FromMinutes(8).TotalMilliseconds);

				LocationServices.FusedLocationApi
					.RequestLocationUpdates(_googleApiClient, locationRequest, GetLocationUpdatesPendingIntent());
			}
			else // Remove any pending work.
			{
				// The client is null after OnDisconnected, and removal needs a connected client.
				if (_googleApiClient != null &&
					_googleApiClient.IsConnected)
				{
					// The same request code and intent match the registered request, so it is the
					// one that gets removed.
					var locationUpdatesIntent = GetLocationUpdatesPendingIntent();
					LocationServices.FusedLocationApi.RemoveLocationUpdates(_googleApiClient, locationUpdatesIntent);
					// Cancelling also stops the PendingIntent itself from being reused.
					locationUpdatesIntent.Cancel();
				}
			}
		}

#endregion GooglePlayServices.Locations Connection

		/// <summary>
		/// Called once connected to the Google API; registers location updates and job geofences.
		/// </summary>
		public void OnConnected(Bundle p0)
		{
			Task.Run(async () =>
			{
				// The last location may be null when the device has no fix. The previously stored
				// values are then kept.
				var location = LocationServices.FusedLocationApi.GetLastLocation(_googleApiClient);
				if (location != null)
				{
					LocationTrackerReceiver.CurrentLocation = location.ToLocation();
					LocationTrackerReceiver.CurrentGoogleLocation = location;
				}

				var jobs = await GetNearestJobsForGeofencing();

				HandleJobsForCurrentLocation(jobs);

				var jobIdsToRemove = new List<string>(jobs.Count());

				// Remove geofences unless every job is already fenced at its current location.
				if (!(_jobLocationRecords.Any() && jobs.All(IsJobInRecords))
					|| !LocationSettings.ShouldWatchForFenceCrossings)
				{
					foreach (JobUiView job in
						jobs.Where(j => !LocationSettings.ShouldWatchForFenceCrossings || LocationCoordinate2D.IsInvalidCoordinate(j.Job.Coordinate)))
					{
						jobIdsToRemove.Add(GetGeofenceIdForJobUiView(job));
						_jobLocationRecords.Remove(job.Job.JobId);
						
						// This allows us to set this up anew, if they return to the same place later that day.
						LocationTrackerReceiver.ClearClockInReminderEventDuplicationKey(Application.Context, job.Job.JobId);
						LocationTrackerReceiver.ClearClockOutReminderEventDuplicationKey(Application.Context, job.Job.JobId);
					}

					// In case they were in an extremely dense area like Silicon Valley, and then left.
					foreach (var record in _jobLocationRecords)
					{
						// Recorded jobs that are no longer among the listed jobs are also queued
						// for removal, under the id their geofence was added with.
						if (!jobs.Select(j => j.Job.JobId).Contains(record.Key))
						{
							jobIdsToRemove.Add(record.Value.GeofenceId);
						}
					}
				}

				if (jobIdsToRemove.Any())
				{
					var geofenceRemoveStatus =
						await LocationServices.GeofencingApi.RemoveGeofencesAsync(_googleApiClient, jobIdsToRemove);

					HandleRemoveGeofencesByRequestIdsResult(geofenceRemoveStatus, jobIdsToRemove);
				}
				else
				{

					// Nothing was removed, so fences are added directly. A false result means no
					// add request was made and no result handler will disconnect.
					if (!await UpdateGeofences())
					{
						Disconnect();
					}
				}
			})
				// A failure disconnects, which releases the Wait in SetUp.
				.ContinueWith(p => Disconnect(), TaskContinuationOptions.OnlyOnFaulted);
		}

		private void locationTrackingEnabledChangedHandler(object sender, NotificationCenterEventArgs<LocationPreferencesChangedNotification> notification)
		{
			HandleLocationTrackingDisabled();
		}

		private void SetUpHandler(object sender, NotificationCenterEventArgs<AppScope> notification)
		{
			SignOut();
		}

		public void OnDisconnected()
		{
			// Cleared so that later checks treat the client as not connected.
			_googleApiClient = null;

			_connectedEvent.SetResult(null);
		}

		private bool IsJobInRecords(JobUiView job)
		{
			return IsLocationTheSameAsGeofenceRecord(job.Job);
		}

		public void HandleRemoveGeofencesByRequestIdsResult(
			Statuses status, IList<string> fencesRemoved)
		{
			Task.Run(async () => {
				if (status.IsSuccess)
				{
					if (!await UpdateGeofences())
					{
						Disconnect();
					}
				}
				else
				{
					// If removing the geofences failed the app should still function normally.
					AndroidLog.Warn(LogTag, "Failed to remove geofences");

					Disconnect();
				}
			})
				.ContinueWith(task => {});
		}

		private bool ConnectToPlayServices()
		{
			int result = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Application.Context);
			if (result == ConnectionResult.Success)
			{
				return true;
			}

			AndroidLog.Warn(LogTag, "Attempted to connect to Google Play Services, but using unknown google play services version: {0}");
			return false;
		}
	}
}
