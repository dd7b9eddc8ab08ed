using System;

namespace UiViewModels.Actions
{
    public class ActionItemEventArgs : EventArgs
    {
        /// <summary>
        /// The action the event concerns; may be left null by whoever raises it.
        /// </summary>
        public ICuiAction Action { get; set; }
    }

    public class CuiDockableContentConfigEventArgs : EventArgs
    {
        /// <summary>
        /// The path of the configuration file to save to or load from.
        /// </summary>
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Holds the extended properties of an action item.
    /// </summary>
    public struct ActionItemExtensionProperties
    {
        public string TooltipKey { get; set; }
        public string IconPath16 { get; set; }
        public string IconPath24 { get; set; }
        public string IconPath30 { get; set; }
        public string IconPath32 { get; set; }
        public string IconPath36 { get; set; }
        public string IconPath48 { get; set; }
        public string MetaData { get; set; }
    }
}
