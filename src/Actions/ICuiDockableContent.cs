using System;

namespace UiViewModels.Actions
{
   /// <summary>
   /// Base interface for all content that can be docked in the CanvasDM.
   /// </summary>
   public interface ICuiDockableContent : ICuiAction
   {
      /// <summary>
      /// Gets the ObjectName value associated with docked content.
      /// </summary>
      string ObjectName { get; }

      /// <summary>
      /// Gets the window title to use when the content is displayed.
      /// </summary>
      string WindowTitle { get; }

      /// <summary>
      /// Gets the Type of the content that is being managed.
      /// </summary>
      /// <remarks>
      /// Used to define the associate between the DockableContent class and the dockable content.
      /// Used in the CanvasDM docking infrastructure.
      /// </remarks>
      Type ContentType { get; }

      /// <summary>
      /// Gets a value indicating whether or not a page should be torn down when it is hidden.
      /// </summary>
      /// <remarks>
      /// If true the content will remain in existence for the whole application lifetime
      ///  If false,  content will be created and disposed of based on the current activation/deactivation state.
      ///</remarks>
      bool DestroyOnClose { get; set; }

      /// <summary>
      /// Return an instance of the dockable content so that it can be put in front of a user.
      /// </summary>
      object CreateDockableContent();

      /// <summary>
      /// Used to communicate what dock state is being communicated.
      /// </summary>
      /// <param name="dockableContent">An instance of the ContentType that has been previously requested.</param>
      /// <param name="dockMode">The mode in which the dockable content should be displayed in the application.</param>
      void SetContentDockMode(object dockableContent, DockStates.Dock dockMode);

      /// <summary>
      /// Gets the docking modes that dictate how the content will be used in the application.
      /// </summary>
      DockStates.Dock DockingModes { get; }

      /// <summary>
      /// Gets a value indicating whether or not the content will be automatically maximized once placed in the display.
      /// </summary>
      /// <remarks>
      /// Linked to <see cref="DockedContentAccess"/> Maximized property internals but will override the Maximized
      /// property applied via default CuiDockableContentAccessFactory.
      /// </remarks>
      bool DocksMaximized { get; }

      /// <summary>
      /// Gets a value indicating whether or not the keyboard focus will be adjusted to the docked content when updated.
      /// </summary>
      bool NeedsKeyboardFocus { get; }

      /// <summary>
      /// Gets a value indicating whether or not the content is the default document to display in the development.
      /// </summary>
      /// <remarks>
      /// Implying an association of the content to the main application shell.
      /// Note that when more than one instance of this is true, one is randomly selected.
      /// It is not recommended to enable this setting unless completely necessary.
      /// </remarks>
      bool IsMainContent { get; }

      #region Configuration Events
      /// <summary>
      /// Event that is fired when the configuration should be reset to default.
      /// </summary>
      event EventHandler<EventArgs> ResettingConfiguration;

      /// <summary>
      /// Event that is fired when the configuration should be saved to a file. This will fire after the dockingControl's configuration is saved.
      /// </summary>
      event EventHandler<CuiDockableContentConfigEventArgs> SavingConfiguration;

      /// <summary>
      /// Event that is fired when the configuration should be loaded from a file. This will fire before the dockingControl's configuration is loaded.
      /// </summary>
      event EventHandler<CuiDockableContentConfigEventArgs> LoadingConfiguration;

      /// <summary>
      /// Gets a value indicating whether or not to invalidate the content on move. Used to force redraw on display move.
      /// </summary>
      bool InvalidateOnMoved { get; }
      #endregion

   }
}
