using UiViewModels.Actions;

namespace UiViewModels.ActionContainer
{
   /// <summary>
   /// One entry of a toolbar panel: an action with its title, or a separator.
   /// </summary>
   public class ToolbarItem : ViewModelBase
   {
      private string mTitle;
      private ICuiAction mAction;
      private bool mIsSeparator;
      // With no filter every item is in the filter condition.
      private bool mIsInFilterCondition = true;
      private bool mIsHighlighted;
      private ToolbarPanel mOwner;

      public string Title
      {
         get => mTitle;
         set
         {
            if (value == mTitle)
               return;

            mTitle = value;
            RaisePropertyChanged(TitlePropertyName);
         }
      }

      public ICuiAction Action
      {
         get => mAction;
         set
         {
            if (value == mAction)
               return;

            mAction = value;
            RaisePropertyChanged(ActionPropertyName);
         }
      }

      public bool IsSeparator
      {
         get => mIsSeparator;
         set
         {
            if (value == mIsSeparator)
               return;

            mIsSeparator = value;
            RaisePropertyChanged(IsSeparatorPropertyName);
         }
      }

      /// <summary>
      /// True when the item matches the owning tab's filter.
      /// </summary>
      public bool IsInFilterCondition
      {
         get => mIsInFilterCondition;
         set
         {
            if (value == mIsInFilterCondition)
               return;

            mIsInFilterCondition = value;
            RaisePropertyChanged(IsInFilterConditionPropertyName);
         }
      }

      public bool IsHighlighted
      {
         get => mIsHighlighted;
         set
         {
            if (value == mIsHighlighted)
               return;

            mIsHighlighted = value;
            RaisePropertyChanged(IsHighlightedPropertyName);
         }
      }

      /// <summary>
      /// Gets or sets the panel that holds this item; the panel sets it when the item is added.
      /// </summary>
      public ToolbarPanel Owner
      {
         get => mOwner;
         set
         {
            if (value == mOwner)
               return;

            mOwner = value;
            RaisePropertyChanged(OwnerPropertyName);
         }
      }

      #region Member Variables and Property Name Definitions

      public static string TitlePropertyName = "Title";
      public static string ActionPropertyName = "Action";
      public static string IsSeparatorPropertyName = "IsSeparator";
      public static string IsInFilterConditionPropertyName = "IsInFilterCondition";
      public static string IsHighlightedPropertyName = "IsHighlighted";
      public static string OwnerPropertyName = "Owner";

      #endregion
   }
}
