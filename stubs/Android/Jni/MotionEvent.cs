// Stand-in for Mono.Android's Android.Views.MotionEvent: only named by the gesture detector binding;
// with no Java VM there are no touch events.
namespace Android.Views
{
    public sealed class MotionEvent : Java.Lang.Object
    {
    }
}
