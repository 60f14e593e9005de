using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Contains the monitor number and the index of the image pane.
    /// </summary>
    [Serializable]
    public class ImagePane
    {
        /// <summary>
        /// the number of the monitor
        /// </summary>
        public int MonitorNr;

        /// <summary>
        /// the index of the image pane
        /// </summary>
        public int Index;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="monitorNr">the number of the monitor</param>
        /// <param name="index">the index of the image pane</param>
        public ImagePane(int monitorNr, int index)
        {
            // Public, mutable fields with no range check; negative or out-of-range numbers pass
            // through unchanged.
            MonitorNr = monitorNr;
            Index = index;
        }
    }
}
