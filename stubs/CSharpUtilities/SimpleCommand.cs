// Stand-in for the host application's CSharpUtilities.SimpleCommand: only the members this library uses.
using System;
using System.Windows.Input;

namespace CSharpUtilities
{
    /// <summary>
    /// A command that can always execute; subclasses supply Execute.
    /// </summary>
    public abstract class SimpleCommand : ICommand
    {
        // CanExecute never changes, so there is nothing to raise and no subscriber to keep.
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public abstract void Execute(object parameter);
    }
}
