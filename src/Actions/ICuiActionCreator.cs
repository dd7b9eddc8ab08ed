using System.Collections.Generic;

namespace UiViewModels.Actions
{
   /// <summary>
   /// Used by services to enumerate actions that they provide.
   /// </summary>
   public interface ICuiActionCreator
   {
      /// <summary>
      /// This method is provided so that services who need to create many actions do not need to take a performance hit
      /// by only creating actions as they are needed.
      /// </summary>
      /// <remarks>
      /// For instance, Tauros services need to create 1000+ actions. It is not reasonable to expect they can create those
      /// action instances on demand, so the BatchCreateActionItems may be used by Tauros services where it would not make
      /// sense on demand services like user preferences.
      /// </remarks>
      /// <returns>An enumeration of ICuiAction instances</returns>
      IEnumerable<ICuiAction> BatchCreateActionItems();
   }
}
