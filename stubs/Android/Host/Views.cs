// Stand-in for Android.Views and Android.OS of Mono.Android: plain views that keep their state;
// nothing is drawn.
using System;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context)
        {
            Context = context;
        }

        public Android.Content.Context Context { get; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public int Id { get; set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public virtual void Invalidate()
        {
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Android.Content.Context context) : base(context)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
            }
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    /// <summary>
    /// The renderer imports this namespace and uses nothing of it.
    /// </summary>
    public static class Log
    {
    }
}
