/*
 * Carries a Bounds value as the payload of an event.
 */
using System;
using Welvenix.Werk.CrossPlatform.Controls;

namespace Welvenix.Werk.CrossPlatform.Events
{
    public class BoundsEventArgs : EventArgs
    {
        public Bounds Bounds { get; set; }
    }
}
