/*
 * Holds a view-model for one group of toolbar items. Every property setter returns early when the
 * value is unchanged and otherwise raises a change notification under the name held in the
 * matching static field. The constructor creates the item collection and subscribes to it, so any
 * item added later has its Owner pointed at this panel. The remaining flags (hover, close request,
 * flyout mode, strip, visibility, gesture lock) are plain state for an owning tab and views to
 * read and set.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace UiViewModels.ActionContainer
{
   /// <summary>
   /// A group of toolbar items within a tab, shown inline or as a flyout.
   /// </summary>
   public class ToolbarPanel : ViewModelBase
   {
      private ObservableCollection<ToolbarItem> mItems;
      private bool mIsHover;
      private bool mRequestCloseFlyout;
      private bool mIsFlyoutMode;
      private bool mStripText;
      private bool mStripIcon;
      /// <summary>
      /// New panels start visible, so nothing is hidden until something sets this to false.
      /// </summary>
      private bool mIsVisible = true;
      private bool mIsSeparator;
      private bool mIsGestureLockForFlyout;
      private bool mIsInFlyout;

      /// <summary>
      /// The collection is assigned once here through the private setter and then subscribed. No
      /// other code can replace it, so the handler stays attached for the panel's whole life.
      /// </summary>
      public ToolbarPanel()
      {
         Items = [];
         Items.CollectionChanged += Items_CollectionChanged;
      }

      /// <summary>
      /// Every added item is owned by this panel, which the tab's highlight logic reads.
      /// </summary>
      private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         // Only additions are handled. On a remove or reset NewItems is null, and no Owner is
         // changed.
         if (e.NewItems != null)
         {
            foreach (ToolbarItem addedItem in e.NewItems)
            {
               // Ownership is set after the item is already in the collection, so an Owner change
               // notification fires once per add.
               addedItem.Owner = this;
            }
         }
      }

      public ObservableCollection<ToolbarItem> Items
      {
         get => mItems;
         private set
         {
            // This is a reference comparison, so assigning the same collection raises nothing.
            if (value == mItems)
               return;

            mItems = value;
            RaisePropertyChanged(ItemsPropertyName);
         }
      }

      /// <summary>
      /// True while the pointer is over the panel; the owning tab tells the sibling panels.
      /// </summary>
      public bool IsHover
      {
         get => mIsHover;
         set
         {
            if (value == mIsHover)
               return;

            mIsHover = value;
            RaisePropertyChanged(IsHoverPropertyName);
         }
      }

      /// <summary>
      /// Toggled by the owning tab to ask an open flyout to close.
      /// </summary>
      public bool RequestCloseFlyout
      {
         // Because of the equality guard, only an actual flip raises a notification. A listener
         // sees toggles, not repeated writes of the same value.
         get => mRequestCloseFlyout;
         set
         {
            if (value == mRequestCloseFlyout)
               return;

            mRequestCloseFlyout = value;
            RaisePropertyChanged(RequestCloseFlyoutPropertyName);
         }
      }

      /// <summary>
      /// Tests expect the owning tab to switch this off while filtering or keyboard-highlighting,
      /// and to restore it afterwards.
      /// </summary>
      public bool IsFlyoutMode
      {
         get => mIsFlyoutMode;
         set
         {
            if (value == mIsFlyoutMode)
               return;

            mIsFlyoutMode = value;
            RaisePropertyChanged(IsFlyoutModePropertyName);
         }
      }

      public bool StripText
      {
         get => mStripText;
         set
         {
            if (value == mStripText)
               return;

            mStripText = value;
            RaisePropertyChanged(StripTextPropertyName);
         }
      }

      public bool StripIcon
      {
         get => mStripIcon;
         set
         {
            if (value == mStripIcon)
               return;

            mStripIcon = value;
            RaisePropertyChanged(StripIconPropertyName);
         }
      }

      /// <summary>
      /// Tests expect a tab filter to drive this, hiding panels with no matching item.
      /// </summary>
      public bool IsVisible
      {
         get => mIsVisible;
         set
         {
            if (value == mIsVisible)
               return;

            mIsVisible = value;
            RaisePropertyChanged(IsVisiblePropertyName);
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

      public bool IsGestureLockForFlyout
      {
         get => mIsGestureLockForFlyout;
         set
         {
            if (value == mIsGestureLockForFlyout)
               return;

            mIsGestureLockForFlyout = value;
            RaisePropertyChanged(IsGestureLockForFlyoutPropertyName);
         }
      }

      public bool IsInFlyout
      {
         get => mIsInFlyout;
         set
         {
            if (value == mIsInFlyout)
               return;

            mIsInFlyout = value;
            RaisePropertyChanged(IsInFlyoutPropertyName);
         }
      }

      #region Member Variables and Property Name Definitions

      /// <summary>
      /// These fields are public static and not readonly. Reassigning one changes the name that the
      /// matching setter raises for every panel.
      /// </summary>
      public static string ItemsPropertyName = "Items";
      public static string IsHoverPropertyName = "IsHover";
      public static string RequestCloseFlyoutPropertyName = "RequestCloseFlyout";
      public static string IsFlyoutModePropertyName = "IsFlyoutMode";
      public static string StripTextPropertyName = "StripText";
      public static string StripIconPropertyName = "StripIcon";
      public static string IsVisiblePropertyName = "IsVisible";
      public static string IsSeparatorPropertyName = "IsSeparator";
      public static string IsGestureLockForFlyoutPropertyName = "IsGestureLockForFlyout";
      public static string IsInFlyoutPropertyName = "IsInFlyout";

      #endregion
   }
}
