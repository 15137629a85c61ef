// Stand-in for the map SDK's Java side (com.mapbox.mapboxsdk.annotations.Annotation) as C# sees it:
// something drawn on a MapView until removed.
using System;
using Android.Runtime;

namespace Mapbox.Annotations
{
    public abstract class Annotation : Java.Lang.Object
    {
        protected Annotation()
        {
        }

        protected Annotation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The map showing this annotation, or null once removed.</summary>
        internal Mapbox.Views.MapView MapView { get; set; }

        /// <summary>Takes this annotation off its map; nothing happens if it is not on one.</summary>
        public void Remove()
        {
            MapView?.RemoveAnnotation(this);
        }
    }
}
