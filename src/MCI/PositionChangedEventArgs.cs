using System;

namespace ARM.MCI
{
    /// <summary>
    /// Arguments of PositionEventHandler.
    /// </summary>
    public class PositionChangedEventArgs : EventArgs
    {
    }
}
