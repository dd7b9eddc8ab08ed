/*
 * Implements ICuiActionCommand with plain settable properties and no behaviour: Execute does
 * nothing, CanExecute always returns true, and the button, menu and internal texts all read back
 * ActionText or Category.
 */
using System;

namespace UiViewModels.Actions
{
    public class CuiActionDesignStub : ICuiActionCommand
    {
        public CuiActionDesignStub()
        {
            IsChecked = false;
            // IsChecked is already false by default; IsEnabled starts true but is only a stored
            // flag, since CanExecute ignores it and keeps returning true.
            IsEnabled = true;
        }
        public bool CanExecute(object parameter)
        {
            return true;
        }

        // Implementation of ICommand interface
        public event EventHandler CanExecuteChanged;

        void RaiseCanExecute()
        {
            CanExecuteChanged(this, EventArgs.Empty);
        }

        public void Execute(object parameter)
        {
        }

        public string ActionText
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        /// <summary>
        /// Reads through to ActionText on each call, so setting ActionText changes
        /// InternalActionText, ButtonText and MenuText at once.
        /// </summary>
        public string InternalActionText
        {
            get { return this.ActionText; }
        }

        public string InternalCategory
        {
            get { return this.Category; }
        }

        public string ButtonText
        {
            get { return this.ActionText; }
        }

        public string MenuText
        {
            get { return ActionText; }
        }

        public bool IsVisible
        {
            get { return true; }
        }

        public bool IsEnabled { get; set; }

        public bool IsChecked { get; set; }

        public string TooltipKey { get; set; }

        public string ShortcutString
        {
            get;
            set;
        }
    }
}
