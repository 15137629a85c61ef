/*
 * Concrete Annotation subclass that wraps an existing Java object handle; its constructor only
 * forwards handle and ownership to the base, and ThresholdType reports AnnotationInvoker itself.
 */
using System;

using Android.Runtime;

namespace Mapbox.Annotations {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.annotations']/class[@name='Annotation']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/annotations/Annotation", DoNotGenerateAcw=true)]
	internal class AnnotationInvoker : Annotation {

		public AnnotationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnnotationInvoker); }
		}
	}
}
