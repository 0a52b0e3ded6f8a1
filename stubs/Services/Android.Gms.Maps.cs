// Plain stand-in for Google Maps (Android.Gms.Maps, .Maps.Model). Play services are not on this
// machine: the map fragment never delivers a map, and a map made directly keeps the markers and circles
// added to it and draws nothing.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Gms.Maps {

	using Android.Gms.Maps.Model;

	public partial interface IOnMapReadyCallback : IJavaObject {
		void OnMapReady (GoogleMap googleMap);
	}

	public partial class MapFragment : Android.App.Fragment {
		public void GetMapAsync (IOnMapReadyCallback callback)
		{
		}
	}

	public sealed partial class UiSettings : Java.Lang.Object {
		public bool ZoomControlsEnabled { get; set; }
	}

	public sealed partial class CameraUpdate : Java.Lang.Object {
		internal CameraUpdate (LatLng target, float zoom)
		{
			Target = target;
			Zoom = zoom;
		}

		public LatLng Target { get; }
		public float Zoom { get; }
	}

	public sealed partial class CameraUpdateFactory : Java.Lang.Object {
		public static CameraUpdate NewLatLng (LatLng latLng) => new CameraUpdate (latLng, float.NaN);
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate (latLng, zoom);
	}

	public sealed partial class GoogleMap : Java.Lang.Object {
		public const int MapTypeNormal = 1;
		public const int MapTypeSatellite = 2;

		public int MapType { get; set; } = MapTypeNormal;
		/// <summary>
		/// Before any camera move the target here is null and the zoom 0, and after NewLatLng the
		/// zoom is NaN; the real camera keeps a position and, for NewLatLng, its current zoom.
		/// </summary>
		public CameraPosition CameraPosition => new CameraPosition (Camera?.Target, Camera?.Zoom ?? 0f);
		public UiSettings UiSettings { get; } = new UiSettings ();
		public bool MyLocationEnabled { get; set; }
		public CameraUpdate Camera { get; private set; }
		public IList<Marker> Markers { get; } = new List<Marker> ();
		public IList<Circle> Circles { get; } = new List<Circle> ();

		public event EventHandler<MarkerDragStartEventArgs> MarkerDragStart;
		public event EventHandler<MarkerDragEndEventArgs> MarkerDragEnd;
		public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

		public void MoveCamera (CameraUpdate update) => Camera = update;

		public void AnimateCamera (CameraUpdate update) => Camera = update;

		/// <summary>
		/// OnFinish runs at once, before AnimateCamera returns, and OnCancel never runs; the real
		/// map calls them when the animation ends or is interrupted.
		/// </summary>
		public void AnimateCamera (CameraUpdate update, ICancelableCallback callback)
		{
			Camera = update;
			callback?.OnFinish ();
		}

		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker (this, options);
			Markers.Add (marker);
			return marker;
		}

		public Circle AddCircle (CircleOptions options)
		{
			var circle = new Circle (this, options);
			Circles.Add (circle);
			return circle;
		}

		/// <summary>
		/// These Raise methods are not on the real GoogleMap; they let a test fire the drag events,
		/// which the real map raises from user gestures.
		/// </summary>
		public void RaiseMarkerDragStart (Marker marker) => MarkerDragStart?.Invoke (this, new MarkerDragStartEventArgs (marker));

		public void RaiseMarkerDragEnd (Marker marker) => MarkerDragEnd?.Invoke (this, new MarkerDragEndEventArgs (marker));

		public partial interface ICancelableCallback : IJavaObject {
			void OnCancel ();
			void OnFinish ();
		}

		public partial class MarkerDragStartEventArgs : EventArgs {
			public MarkerDragStartEventArgs (Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}

		public partial class MarkerDragEndEventArgs : EventArgs {
			public MarkerDragEndEventArgs (Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}

		public partial class InfoWindowClickEventArgs : EventArgs {
			public Marker Marker { get; }
		}
	}
}

namespace Android.Gms.Maps.Model {

	public sealed partial class LatLng : Java.Lang.Object {
		public LatLng (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public sealed partial class CameraPosition : Java.Lang.Object {
		public CameraPosition (LatLng target, float zoom)
		{
			Target = target;
			Zoom = zoom;
		}

		public LatLng Target { get; }
		public float Zoom { get; }
	}

	public sealed partial class BitmapDescriptor : Java.Lang.Object {
	}

	public sealed partial class BitmapDescriptorFactory : Java.Lang.Object {
		public static BitmapDescriptor DefaultMarker (float hue) => new BitmapDescriptor ();
	}

	public sealed partial class MarkerOptions : Java.Lang.Object {
		public LatLng Position { get; private set; }
		public string Title { get; private set; }
		public string Snippet { get; private set; }
		public bool IsDraggable { get; private set; }

		public MarkerOptions SetPosition (LatLng position) { Position = position; return this; }
		public MarkerOptions SetTitle (string title) { Title = title; return this; }
		public MarkerOptions SetSnippet (string snippet) { Snippet = snippet; return this; }
		public MarkerOptions Draggable (bool draggable) { IsDraggable = draggable; return this; }
		public MarkerOptions SetIcon (BitmapDescriptor icon) => this;
	}

	public sealed partial class Marker : Java.Lang.Object {
		readonly Android.Gms.Maps.GoogleMap map;

		internal Marker (Android.Gms.Maps.GoogleMap map, MarkerOptions options)
		{
			this.map = map;
			Position = options.Position;
			Title = options.Title;
			Snippet = options.Snippet;
			Draggable = options.IsDraggable;
		}

		public LatLng Position { get; set; }
		public string Title { get; set; }
		public string Snippet { get; set; }
		public bool Draggable { get; set; }
		public bool IsInfoWindowShown { get; private set; }

		public void ShowInfoWindow () => IsInfoWindowShown = true;
		public void Remove () => map.Markers.Remove (this);
	}

	public sealed partial class CircleOptions : Java.Lang.Object {
		public LatLng Center { get; private set; }
		public double Radius { get; private set; }
		public float StrokeWidth { get; private set; }
		public int StrokeColor { get; private set; }
		public int FillColor { get; private set; }

		public CircleOptions InvokeCenter (LatLng center) { Center = center; return this; }
		public CircleOptions InvokeRadius (double radius) { Radius = radius; return this; }
		public CircleOptions InvokeStrokeWidth (float width) { StrokeWidth = width; return this; }
		public CircleOptions InvokeStrokeColor (int color) { StrokeColor = color; return this; }
		public CircleOptions InvokeFillColor (int color) { FillColor = color; return this; }
	}

	public sealed partial class Circle : Java.Lang.Object {
		readonly Android.Gms.Maps.GoogleMap map;

		internal Circle (Android.Gms.Maps.GoogleMap map, CircleOptions options)
		{
			this.map = map;
			Center = options.Center;
			Radius = options.Radius;
		}

		public LatLng Center { get; set; }
		public double Radius { get; set; }

		public void Remove () => map.Circles.Remove (this);
	}
}
