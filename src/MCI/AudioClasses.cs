/*
 * Declares the handler type for events that report a position change.
 */
using System;
using System.Windows.Forms;


namespace ARM.MCI
{
    public delegate void PositionEventHandler(Object sender, PositionChangedEventArgs e);
}
