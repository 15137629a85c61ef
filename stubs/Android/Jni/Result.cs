// Stand-in for Mono.Android's Android.App.Result (an activity's result code). The map SDK's
// binding imports the Android.App namespace, which needs at least one type in it.
namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }
}
