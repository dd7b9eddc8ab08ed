namespace UiViewModels
{
   /// <summary>
   /// This interface provides a way for a ViewModel to request the refreshing of its IsEnabled and IsVisible binding properties.
   /// </summary>
   public interface IRequeryStates
   {
      /// <summary>
      /// Force an evaluation of this ViewModel's IsEnabled and IsVisible binding properties.
      /// <remarks>
      /// Some actions may not need to update their IsEnabled and IsVisible status when not being displayed on a toolbar.
      /// To minimize processing overhead, requesting that state may force the update of those binding properties.
      /// <b>Note</b> that TabbedToolPages are not currently invoking these requests.
      /// This feature is unused at the media level at that time.
      /// </remarks>
      /// </summary>
      void RequeryStates();
   }
}
