// Stand-in for Mono.Android's Android.Widget.ToastLength. The map SDK's binding imports the
// Android.Widget namespace, which needs at least one type in it.
namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
