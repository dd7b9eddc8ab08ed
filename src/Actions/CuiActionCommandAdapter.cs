/*
 * Base class for commands: subclasses supply the texts, the category and Execute, and the other
 * members have defaults, with button and menu text falling back to ActionText. IsEnabled is read
 * from CanExecute, and listeners learn of changes through CanExecuteChanged, which
 * OnCanExecuteChanged raises.
 */
using System;
using CSharpUtilities;

namespace UiViewModels.Actions
{
    public abstract class CuiActionCommandAdapter : ICuiActionCommand
    {
        #region Abstract methods

        public abstract string ActionText { get; }

        public abstract string Category { get; }

        public abstract string InternalActionText { get; }

        public abstract string InternalCategory { get; }

        public abstract void Execute(object parameter);

        #endregion

        #region Virtual methods

        public virtual string ButtonText
        {
            get { return ActionText; }
        }

        public virtual string MenuText
        {
            get { return ActionText; }
        }

        public virtual bool IsVisible
        {
            get { return true; }
        }

        // Should not be overriden since this is the only place we properly evaluate
        // commands.
        public bool IsEnabled
        {
            // Passes null, so a CanExecute override must still give a meaningful answer for a null
            // parameter, or the enabled state shown to bindings will be wrong.
            get { return CanExecute(null); }
        }

        public virtual bool IsChecked
        {
            get { return false; }
        }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        // Implementation of ICommand interface
        public event EventHandler CanExecuteChanged;

        protected virtual void OnCanExecuteChanged(EventArgs args)
        {
            // Nothing else in this class raises CanExecuteChanged, so a subclass must call this
            // for listeners to ask CanExecute and IsEnabled again.
            DelegateCaller.Call(CanExecuteChanged, this, args);
        }

        #endregion

        public string TooltipKey
        {
            get
            {
                // Not virtual and fixed, so every subclass reports this same text.
                return "Invalid Tooltip Key!";
            }
        }
    }
}
