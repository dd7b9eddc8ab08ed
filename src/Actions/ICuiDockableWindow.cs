namespace UiViewModels.Actions
{
   using System;

   /// <summary>
   /// Base interface for all actions that can be docked in the CanvasDM
   /// </summary>
   public interface ICuiDockableWindow
   {
      /// <summary>
      /// Gets the ContentType of the dockable window
      /// </summary>
      Type ContentType { get; }

      /// <summary>
      /// Returns the DockableContent instance
      /// </summary>
      object CreateDockableContent();

      /// <summary>
      /// Used to communicate what dock state is being communicated.
      /// </summary>
      /// <param name="dockableContent">instance of the content type</param>
      /// <param name="dockMode">the mode of the dockable content</param>
      void SetContentDockMode(object dockableContent, DockStates.Dock dockMode);

      /// <summary>
      /// Gets values governing how the content can present
      /// </summary>
      /// <remarks>Note: In the CanvasDM Docking infrasature, only Top level dockStates will be respected, Isleaf and IsTearoff will be ignored.  They are really just here as a possiblity for something else to use in the future</remarks>
      DockStates.Dock DockingModes { get; }

      /// <summary>
      /// Gets the ObjectName of the dockable action
      /// </summary>
      string ObjectName { get; }

      /// <summary>
      /// Gets the WindowTitle of the dockable action
      /// </summary>
      string WindowTitle { get; }
   }
}
