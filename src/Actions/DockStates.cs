using System;

namespace UiViewModels.Actions
{
    /// <summary>
    /// Holds the dock states that dockable content and windows can present in.
    /// </summary>
    public static class DockStates
    {
        /// <summary>
        /// Docked and Floating are the top-level states; IsLeaf and IsTearoff qualify them.
        /// </summary>
        [Flags]
        public enum Dock
        {
            None = 0,
            Docked = 1,
            Floating = 2,
            IsLeaf = 4,
            IsTearoff = 8
        }
    }
}
