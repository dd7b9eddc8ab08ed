namespace UiViewModels.ActionContainer
{
   /// <summary>
   /// The toolbar that owns a set of toolbar tabs.
   /// </summary>
   public class Toolbar : ViewModelBase
   {
   }
}
