namespace UiViewModels.Actions
{
   /// <summary>
   /// Provides a way for an action to participate in UI Command Manager features.
   /// </summary>
   public interface ICuiAction
   {
      /// <summary>
      /// Gets the action text.
      /// </summary>
      string ActionText { get; }

      /// <summary>
      /// Gets an action category that is used to group similar actions.
      /// </summary>
      string Category { get; }

      /// <summary>
      /// Gets the internal action text that must be unique within the context of the category.
      /// </summary>
      /// <remarks>
      /// The internal action text cannot be modified once it is set. Note that if
      /// <see cref="ICuiAction.InternalActionText"/> matches an action defined by the platform, it will
      /// be automatically given the proper default values and will be modifiable by end users.
      /// </remarks>
      string InternalActionText { get; }

      /// <summary>
      /// Gets the category used to internally identify an action.
      /// </summary>
      /// <remarks>
      /// The internal action text, along with the category, uniquely identify the command. The internal action
      /// category cannot be modified after the object has been added to the application configuration.
      /// </remarks>
      string InternalCategory { get; }

      /// <summary>
      /// Gets the text to display for the action on toolbar buttons.
      /// </summary>
      /// <remarks>
      /// Note this will not affect the text displayed for buttons on tabbed toolbar items.
      /// </remarks>
      string ButtonText { get; }

      /// <summary>
      /// Gets the text to display for the action when this action is used in menus.
      /// </summary>
      string MenuText { get; }

      /// <summary>
      /// Gets a value indicating whether the action should be visible.
      /// </summary>
      bool IsVisible { get; }

      /// <summary>
      /// Gets whether or not the action is enabled.
      /// </summary>
      bool IsEnabled { get; }

      /// <summary>
      /// Gets whether or not the action is checked.
      /// </summary>
      bool IsChecked { get; }

      /// <summary>
      /// Gets the tooltip localization key.
      /// </summary>
      /// <remarks>
      /// The tooltip localization key is the key that looks up the tooltip in the mft. Currently, this only applies
      /// to the tooltips on the tabbed ICuiAction items.
      /// </remarks>
      string TooltipKey { get; }
   }
}
