// Does Android's part of starting the app: starts the activity marked MainLauncher on the
// stand-in phone and feeds it standard input until it ends.
using System;
using System.Linq;
using System.Reflection;

var launcher = typeof(Welvenix.Werk.Droid.MainActivity).Assembly.GetTypes()
    .First(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
Android.Emulator.Phone.Run(launcher, Console.In, Console.Out);
