using System.Windows.Input;

namespace UiViewModels.Actions
{
   /// <summary>
   /// An action that is also a command, so it can be bound to buttons and menu items directly.
   /// </summary>
   public interface ICuiActionCommand : ICuiAction, ICommand
   {
   }
}
