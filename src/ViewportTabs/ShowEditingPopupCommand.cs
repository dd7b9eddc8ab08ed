/*
 * Opens a tab's properties editor from a mouse event: the event source must be a FrameworkElement
 * whose DataContext is a ViewportTab, and that tab's IsEditingProperties is then set to true.
 */
using System.Windows;
using System.Windows.Input;

namespace UiViewModels.ViewportTabs
{
    internal class ShowEditingPopupCommand : CSharpUtilities.SimpleCommand
    {
        public override void Execute(object parameter)
        {
            MouseEventArgs mouseArgs = parameter as MouseEventArgs;
            // Any other parameter, source or DataContext makes Execute return without effect; this
            // command never sets the flag back to false.
            if (mouseArgs == null)
            {
                return;
            }

            FrameworkElement sourceElement = mouseArgs.Source as FrameworkElement;
            if (sourceElement == null)
            {
                return;
            }

            ViewportTab viewportTab = sourceElement.DataContext as ViewportTab;
            if (viewportTab == null)
            {
                return;
            }

            viewportTab.IsEditingProperties = true;
        }
    }
}
