/*
 * Event arguments that carry the Android Bundle used for saving instance state.
 */
using System;
using Android.OS;

namespace Welvenix.Werk.Droid.Renderers
{
	public class SaveInstanceStateEventArgs : EventArgs
	{
		public Bundle SaveInstanceState { get; set; }
	}
}
