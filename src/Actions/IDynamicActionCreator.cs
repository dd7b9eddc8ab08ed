using System;

namespace UiViewModels.Actions
{
   /// <summary>
   /// Interface for a service that creates dynamic actions.
   /// </summary>
   public interface IDynamicActionCreator
   {
      /// <summary>
      /// Event to indicate that the list of dynamic action items has changed.
      /// </summary>
      /// <remarks>
      /// It is good practice for the service to only create new dynamic actions on demand
      /// into the web so that there isn't a performance hit on service create and initial batch action creation.
      /// </remarks>
      event EventHandler<ActionItemEventArgs> ActionItemCreated;
   }
}
