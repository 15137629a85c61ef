using System;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Utils
{
    /// <summary>
    /// Knows the UI thread recorded by Initialize, so UI work can run at once there and be posted
    /// to it from anywhere else.
    /// </summary>
    public static class ThreadHelper
    {
        static int UiThreadId;

        public static void Initialize(int uiThreadId)
        {
            UiThreadId = uiThreadId;
        }

        public static void RunOnUiThread(Action action)
        {
            if (Environment.CurrentManagedThreadId == UiThreadId)
                action();
            else
                Device.BeginInvokeOnMainThread(action);
        }
    }
}
