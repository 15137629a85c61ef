/*
 * Delegate signature for events that give a map a bounding box to fit.
 */
using Welvenix.Werk.CrossPlatform.Controls;
using Welvenix.Werk.CrossPlatform.Views;

namespace Welvenix.Werk.CrossPlatform.Events
{
    public delegate void BoundsEventHandler(object sender, BoundsEventArgs args);
}
