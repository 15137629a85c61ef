/*
 * Tells the Android type manager how to turn a Java class name from any of thirteen bound packages
 * into the managed type that wraps it. RegisterPackages hands TypeManager two parallel arrays,
 * package prefixes and callbacks, so the callback at each index serves the prefix at the same
 * index. Each callback builds its package's table of "javaName:managedName" strings on its first
 * call, caches it in a static field, and passes it with the requested name to Lookup. Lookup asks
 * TypeManager for the matching managed name and resolves it with Type.GetType, returning null when
 * either step finds nothing.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Holds no instance state; every table lives in a static field that stays null until its
	/// package is first queried.
	/// </summary>
	class __TypeRegistrations {

		/// <summary>
		/// Adding a package means inserting its prefix and its callback at the same position in
		/// both arrays; a shift in one array pairs prefixes with the wrong tables.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[] {
						"com/almeros/android/multitouch/gesturedetectors",
						"com/mapbox/mapboxsdk",
						"com/mapbox/mapboxsdk/annotations",
						"com/mapbox/mapboxsdk/camera",
						"com/mapbox/mapboxsdk/constants",
						"com/mapbox/mapboxsdk/exceptions",
						"com/mapbox/mapboxsdk/geometry",
						"com/mapbox/mapboxsdk/layers",
						"com/mapbox/mapboxsdk/location",
						"com/mapbox/mapboxsdk/utils",
						"com/mapbox/mapboxsdk/views",
						"com/mapzen/android/lost/api",
						"com/mapzen/android/lost/internal"
					},
					new Converter<string, Type>[] {
						lookup_com_almeros_android_multitouch_gesturedetectors_package,
						lookup_com_mapbox_mapboxsdk_package,
						lookup_com_mapbox_mapboxsdk_annotations_package,
						lookup_com_mapbox_mapboxsdk_camera_package,
						lookup_com_mapbox_mapboxsdk_constants_package,
						lookup_com_mapbox_mapboxsdk_exceptions_package,
						lookup_com_mapbox_mapboxsdk_geometry_package,
						lookup_com_mapbox_mapboxsdk_layers_package,
						lookup_com_mapbox_mapboxsdk_location_package,
						lookup_com_mapbox_mapboxsdk_utils_package,
						lookup_com_mapbox_mapboxsdk_views_package,
						lookup_com_mapzen_android_lost_api_package,
						lookup_com_mapzen_android_lost_internal_package
					}
			);
		}

		/// <summary>
		/// Shared by all thirteen callbacks, so the two-step resolution and its null handling live
		/// in one place.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Stops here on an unmapped name, since Type.GetType throws ArgumentNullException when
			// given null.
			if (t == null)
				return null;

			// The one-argument Type.GetType searches the calling assembly and the core library and
			// returns null instead of throwing when the name does not resolve.
			return Type.GetType (t);
		}

		/// <summary>
		/// Null until the first call below; the fill is not locked, so concurrent first calls may
		/// each build an equal array and one simply replaces the other.
		/// </summary>
		static string[] package_com_almeros_android_multitouch_gesturedetectors_mappings;
		static Type lookup_com_almeros_android_multitouch_gesturedetectors_package (string klass)
		{
			if (package_com_almeros_android_multitouch_gesturedetectors_mappings == null) {
				// Each entry is the Java class path, a colon, then the managed type name; a Java
				// nested class written Outer$Inner, such as
				// MoveGestureDetector$SimpleOnMoveGestureListener, appears on the managed side as
				// MoveGestureDetector/SimpleOnMoveGestureListener.
				package_com_almeros_android_multitouch_gesturedetectors_mappings = new string[] {
					"com/almeros/android/multitouch/gesturedetectors/BaseGestureDetector:Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector",
					"com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector:Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector",
					"com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector$SimpleOnMoveGestureListener:Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector/SimpleOnMoveGestureListener",
					"com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector:Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector",
					"com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector$SimpleOnRotateGestureListener:Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector/SimpleOnRotateGestureListener",
					"com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector:Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector",
					"com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector$SimpleOnShoveGestureListener:Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector/SimpleOnShoveGestureListener",
					"com/almeros/android/multitouch/gesturedetectors/TwoFingerGestureDetector:Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector",
				};
			}
			// Every callback ends this way, delegating to Lookup with its own cached table and the
			// class name it was given.
			return Lookup (package_com_almeros_android_multitouch_gesturedetectors_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_mappings;
		static Type lookup_com_mapbox_mapboxsdk_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_mappings == null) {
				package_com_mapbox_mapboxsdk_mappings = new string[] {
					"com/mapbox/mapboxsdk/BuildConfig:Mapbox.BuildConfig",
				};
			}
			// Only BuildConfig is listed for the package root; classes in its subpackages are
			// served by the separate callbacks registered for those prefixes.
			return Lookup (package_com_mapbox_mapboxsdk_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_annotations_mappings;
		static Type lookup_com_mapbox_mapboxsdk_annotations_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_annotations_mappings == null) {
				// The Icon entry names the sealed wrapper declared in Icon.cs, so the managed name
				// here must change if that class is moved or renamed.
				package_com_mapbox_mapboxsdk_annotations_mappings = new string[] {
					"com/mapbox/mapboxsdk/annotations/Annotation:Mapbox.Annotations.Annotation",
					"com/mapbox/mapboxsdk/annotations/Icon:Mapbox.Annotations.Icon",
					"com/mapbox/mapboxsdk/annotations/IconFactory:Mapbox.Annotations.IconFactory",
					"com/mapbox/mapboxsdk/annotations/InfoWindow:Mapbox.Annotations.InfoWindow",
					"com/mapbox/mapboxsdk/annotations/Marker:Mapbox.Annotations.Marker",
					"com/mapbox/mapboxsdk/annotations/MarkerOptions:Mapbox.Annotations.MarkerOptions",
					"com/mapbox/mapboxsdk/annotations/MultiPoint:Mapbox.Annotations.MultiPoint",
					"com/mapbox/mapboxsdk/annotations/Polygon:Mapbox.Annotations.Polygon",
					"com/mapbox/mapboxsdk/annotations/PolygonOptions:Mapbox.Annotations.PolygonOptions",
					"com/mapbox/mapboxsdk/annotations/Polyline:Mapbox.Annotations.Polyline",
					"com/mapbox/mapboxsdk/annotations/PolylineOptions:Mapbox.Annotations.PolylineOptions",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_annotations_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_camera_mappings;
		static Type lookup_com_mapbox_mapboxsdk_camera_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_camera_mappings == null) {
				// Builder is nested inside CameraPosition in Java, so its managed name keeps
				// CameraPosition before the slash.
				package_com_mapbox_mapboxsdk_camera_mappings = new string[] {
					"com/mapbox/mapboxsdk/camera/CameraPosition:Mapbox.Camera.CameraPosition",
					"com/mapbox/mapboxsdk/camera/CameraPosition$Builder:Mapbox.Camera.CameraPosition/Builder",
					"com/mapbox/mapboxsdk/camera/CameraUpdate:Mapbox.Camera.CameraUpdate",
					"com/mapbox/mapboxsdk/camera/CameraUpdateFactory:Mapbox.Camera.CameraUpdateFactory",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_camera_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_constants_mappings;
		static Type lookup_com_mapbox_mapboxsdk_constants_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_constants_mappings == null) {
				// Six constant holder classes; each managed name mirrors its Java simple name
				// under Mapbox.Constants.
				package_com_mapbox_mapboxsdk_constants_mappings = new string[] {
					"com/mapbox/mapboxsdk/constants/GeoConstants:Mapbox.Constants.GeoConstants",
					"com/mapbox/mapboxsdk/constants/MapboxConstants:Mapbox.Constants.MapboxConstants",
					"com/mapbox/mapboxsdk/constants/MathConstants:Mapbox.Constants.MathConstants",
					"com/mapbox/mapboxsdk/constants/MyBearingTracking:Mapbox.Constants.MyBearingTracking",
					"com/mapbox/mapboxsdk/constants/MyLocationTracking:Mapbox.Constants.MyLocationTracking",
					"com/mapbox/mapboxsdk/constants/Style:Mapbox.Constants.Style",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_constants_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_exceptions_mappings;
		static Type lookup_com_mapbox_mapboxsdk_exceptions_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_exceptions_mappings == null) {
				// Three exception classes map into Mapbox.Exceptions with the same Java-to-managed
				// naming.
				package_com_mapbox_mapboxsdk_exceptions_mappings = new string[] {
					"com/mapbox/mapboxsdk/exceptions/IconBitmapChangedException:Mapbox.Exceptions.IconBitmapChangedException",
					"com/mapbox/mapboxsdk/exceptions/InvalidAccessTokenException:Mapbox.Exceptions.InvalidAccessTokenException",
					"com/mapbox/mapboxsdk/exceptions/TooManyIconsException:Mapbox.Exceptions.TooManyIconsException",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_exceptions_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_geometry_mappings;
		static Type lookup_com_mapbox_mapboxsdk_geometry_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_geometry_mappings == null) {
				// Seven geometry types, all top-level classes, so no entry carries a $ or a slash.
				package_com_mapbox_mapboxsdk_geometry_mappings = new string[] {
					"com/mapbox/mapboxsdk/geometry/BoundingBox:Mapbox.Geometry.BoundingBox",
					"com/mapbox/mapboxsdk/geometry/CoordinateBounds:Mapbox.Geometry.CoordinateBounds",
					"com/mapbox/mapboxsdk/geometry/CoordinateRegion:Mapbox.Geometry.CoordinateRegion",
					"com/mapbox/mapboxsdk/geometry/CoordinateSpan:Mapbox.Geometry.CoordinateSpan",
					"com/mapbox/mapboxsdk/geometry/LatLng:Mapbox.Geometry.LatLng",
					"com/mapbox/mapboxsdk/geometry/LatLngZoom:Mapbox.Geometry.LatLngZoom",
					"com/mapbox/mapboxsdk/geometry/ProjectedMeters:Mapbox.Geometry.ProjectedMeters",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_geometry_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_layers_mappings;
		static Type lookup_com_mapbox_mapboxsdk_layers_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_layers_mappings == null) {
				// Single entry: only CustomLayer is mapped for this package.
				package_com_mapbox_mapboxsdk_layers_mappings = new string[] {
					"com/mapbox/mapboxsdk/layers/CustomLayer:Mapbox.Layers.CustomLayer",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_layers_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_location_mappings;
		static Type lookup_com_mapbox_mapboxsdk_location_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_location_mappings == null) {
				// This LocationServices is distinct from the com/mapzen/android/lost/api one
				// further down; the managed namespaces Mapbox.Location and Mapbox.Mapzen.Lost.Api
				// keep the two apart.
				package_com_mapbox_mapboxsdk_location_mappings = new string[] {
					"com/mapbox/mapboxsdk/location/LocationServices:Mapbox.Location.LocationServices",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_location_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_utils_mappings;
		static Type lookup_com_mapbox_mapboxsdk_utils_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_utils_mappings == null) {
				// Two utility classes, ApiAccess and MathUtils, both top-level.
				package_com_mapbox_mapboxsdk_utils_mappings = new string[] {
					"com/mapbox/mapboxsdk/utils/ApiAccess:Mapbox.Utils.ApiAccess",
					"com/mapbox/mapboxsdk/utils/MathUtils:Mapbox.Utils.MathUtils",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_utils_mappings, klass);
		}

		static string[] package_com_mapbox_mapboxsdk_views_mappings;
		static Type lookup_com_mapbox_mapboxsdk_views_package (string klass)
		{
			if (package_com_mapbox_mapboxsdk_views_mappings == null) {
				// Nine of the ten entries are classes nested in MapView, each written MapView$Name
				// in Java and MapView/Name on the managed side.
				package_com_mapbox_mapboxsdk_views_mappings = new string[] {
					"com/mapbox/mapboxsdk/views/MapView:Mapbox.Views.MapView",
					"com/mapbox/mapboxsdk/views/MapView$AttributionOnClickListener:Mapbox.Views.MapView/AttributionOnClickListener",
					"com/mapbox/mapboxsdk/views/MapView$ConnectivityReceiver:Mapbox.Views.MapView/ConnectivityReceiver",
					"com/mapbox/mapboxsdk/views/MapView$GestureListener:Mapbox.Views.MapView/GestureListener",
					"com/mapbox/mapboxsdk/views/MapView$OnZoomListener:Mapbox.Views.MapView/OnZoomListener",
					"com/mapbox/mapboxsdk/views/MapView$RotateGestureListener:Mapbox.Views.MapView/RotateGestureListener",
					"com/mapbox/mapboxsdk/views/MapView$ScaleGestureListener:Mapbox.Views.MapView/ScaleGestureListener",
					"com/mapbox/mapboxsdk/views/MapView$ShoveGestureListener:Mapbox.Views.MapView/ShoveGestureListener",
					"com/mapbox/mapboxsdk/views/MapView$SurfaceTextureListener:Mapbox.Views.MapView/SurfaceTextureListener",
					"com/mapbox/mapboxsdk/views/MapView$TrackballLongPressTimeOut:Mapbox.Views.MapView/TrackballLongPressTimeOut",
				};
			}
			return Lookup (package_com_mapbox_mapboxsdk_views_mappings, klass);
		}

		static string[] package_com_mapzen_android_lost_api_mappings;
		static Type lookup_com_mapzen_android_lost_api_package (string klass)
		{
			if (package_com_mapzen_android_lost_api_mappings == null) {
				// Here the Java nested builders Geofence$Builder and LostApiClient$Builder map to
				// flat managed names, GeofenceBuilder and LostApiClientBuilder, rather than the
				// Outer/Inner form, and the Java package lands under Mapbox.Mapzen.Lost.Api.
				package_com_mapzen_android_lost_api_mappings = new string[] {
					"com/mapzen/android/lost/api/Geofence$Builder:Mapbox.Mapzen.Lost.Api.GeofenceBuilder",
					"com/mapzen/android/lost/api/LocationRequest:Mapbox.Mapzen.Lost.Api.LocationRequest",
					"com/mapzen/android/lost/api/LocationServices:Mapbox.Mapzen.Lost.Api.LocationServices",
					"com/mapzen/android/lost/api/LostApiClient$Builder:Mapbox.Mapzen.Lost.Api.LostApiClientBuilder",
				};
			}
			return Lookup (package_com_mapzen_android_lost_api_mappings, klass);
		}

		static string[] package_com_mapzen_android_lost_internal_mappings;
		static Type lookup_com_mapzen_android_lost_internal_package (string klass)
		{
			if (package_com_mapzen_android_lost_internal_mappings == null) {
				// MockEngine$TraceThread keeps the Outer/Inner form, unlike the builders in the
				// api table above; the other seven entries are top-level classes.
				package_com_mapzen_android_lost_internal_mappings = new string[] {
					"com/mapzen/android/lost/internal/FusedLocationProviderApiImpl:Mapbox.Mapzen.Lost.Internal.FusedLocationProviderApiImpl",
					"com/mapzen/android/lost/internal/FusionEngine:Mapbox.Mapzen.Lost.Internal.FusionEngine",
					"com/mapzen/android/lost/internal/GeofencingApiImpl:Mapbox.Mapzen.Lost.Internal.GeofencingApiImpl",
					"com/mapzen/android/lost/internal/LocationEngine:Mapbox.Mapzen.Lost.Internal.LocationEngine",
					"com/mapzen/android/lost/internal/LostApiClientImpl:Mapbox.Mapzen.Lost.Internal.LostApiClientImpl",
					"com/mapzen/android/lost/internal/MockEngine:Mapbox.Mapzen.Lost.Internal.MockEngine",
					"com/mapzen/android/lost/internal/MockEngine$TraceThread:Mapbox.Mapzen.Lost.Internal.MockEngine/TraceThread",
					"com/mapzen/android/lost/internal/SystemClock:Mapbox.Mapzen.Lost.Internal.SystemClock",
				};
			}
			// Last of the thirteen callbacks, matching the last prefix in RegisterPackages.
			return Lookup (package_com_mapzen_android_lost_internal_mappings, klass);
		}
	}
}
