using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Markup;
using System.Windows.Media;
using DefaultValueAttribute=System.ComponentModel.DefaultValueAttribute;
using System.Linq;


namespace UiViewModels.ActionContainer
{
   /// <summary>
   /// Represents a single tab that can be displayed along with other tabs in the toolbar.
   /// Tabs are typically implemented in TabbedContainers and provide expose action to users through risk icons and toolbars.
   /// </summary>
   [ContentProperty("Panels")]
   public class ToolbarTab : ViewModelBase
   {
      private Toolbar mToolbar;
      private ObservableCollection<ToolbarPanel> mPanels;
      private string mName;
      private ImageSource mImage;
      private bool mIsBrowsing;
      private bool mIsHover;
      private bool mIsFilterApplied;
      private string mTabFilter = string.Empty;
      private bool mShowTabShortcutKey;
      private readonly Dictionary<ToolbarPanel, TabSettings> mPreFilterFlyoutValues = new();
      private GestureTransitionState mCurrentTabFlyoutGestureState;
      private ToolbarItem mCurrentHighlightedSelection;
      private readonly List<ToolbarPanel> mSubscribedPanels = [];

      public enum GestureTransitionState
      {
         Start,
         Hover,
         Lock
      }

      public enum SelectionInputType
      {
         Mouse,
         Keyboard
      }

      /// <summary>
      /// Default constructor that create empty tab and attaches for Panel Property changed events.
      /// </summary>
      public ToolbarTab()
      {
         // The handler is attached once here; the setter is private, so the collection is never
         // swapped and the subscription stays valid.
         Panels = [];
         Panels.CollectionChanged += Panels_CollectionChanged;
         CurrentTabFlyoutGestureState = GestureTransitionState.Start;
         IsInitialFilterEntry = true;
         // Mouse is the default so the first highlight never forces a panel out of flyout mode.
         CurrentSelectionType = SelectionInputType.Mouse; //default to mouse type for first selected action
         HighlightedPanelFormerFlyoutModes = [];
      }

      /// <summary>
      /// Keeps exactly one PropertyChanged subscription per contained panel so hover changes can
      /// reach sibling panels.
      /// </summary>
      private void Panels_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
      {
         // Reset carries no OldItems, so a Clear releases every subscribed panel the collection no
         // longer holds.
         if (e.Action == NotifyCollectionChangedAction.Reset ||
             e.Action == NotifyCollectionChangedAction.Remove ||
             e.Action == NotifyCollectionChangedAction.Replace)
         {
            foreach (ToolbarPanel removedPanel in e.OldItems ?? mSubscribedPanels.Where(panel => !Panels.Contains(panel)).ToList())
            {
               removedPanel.PropertyChanged -= PanelPropertyChangedHandler;
               mSubscribedPanels.Remove(removedPanel);
            }
         }

         if (e.Action == NotifyCollectionChangedAction.Replace ||
             e.Action == NotifyCollectionChangedAction.Add)
         {
            // NewItems is always set for Add and Replace, so the null-forgiving operator holds
            // here.
            foreach (ToolbarPanel addedPanel in e.NewItems!)
            {
               addedPanel.PropertyChanged += PanelPropertyChangedHandler;
               mSubscribedPanels.Add(addedPanel);
            }
         }
      }

      private void PanelPropertyChangedHandler(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
         if (e.PropertyName == ToolbarPanel.IsHoverPropertyName)
         {
            ToolbarPanel panelBeingChanged = (ToolbarPanel)sender!;
            foreach (ToolbarPanel panel in Panels)
            {
               // negate the close flyout request to trigger the event anytime anything in our parent panels are hovering
               if (panelBeingChanged != panel)
               {
                  // Toggling rather than setting true makes every hover change a real value
                  // change, so each sibling raises its change notification even if it was already
                  // requesting a close.
                  panel.RequestCloseFlyout = !panel.RequestCloseFlyout;
               }
            }
         }
      }

      /// <summary>
      /// Gets or sets the toolbar that owns this tab.
      /// </summary>
      public Toolbar Toolbar
      {
         get => mToolbar;
         set
         {
            if (ReferenceEquals(value, mToolbar))
               return;

            mToolbar = value;
            RaisePropertyChanged(ToolbarPropertyName);
         }
      }

      /// <summary>
      /// Gets the panels that hold the items in this tab.
      /// </summary>
      public ObservableCollection<ToolbarPanel> Panels
      {
         get => mPanels;
         private set
         {
            if (value == mPanels)
               return;

            mPanels = value;
            RaisePropertyChanged(PanelsPropertyName);
         }
      }

      /// <summary>
      /// Gets or sets the name of this tab.
      /// </summary>
      public string Name
      {
         get => mName;
         set
         {
            if (value == mName)
               return;

            mName = value;
            RaisePropertyChanged(NamePropertyName);
         }
      }

      public char ShortcutKey
      {
         get
         {
            if (string.IsNullOrEmpty(Name))
            {
               return '\0';
            }

            // The character after the first '&' is the access key, lower-cased: "&File" gives 'f'.
            // A name ending in '&' or with none gives '\0'.
            int index = Name.IndexOf('&');
            if (index == -1 || index >= Name.Length - 1)
            {
               return '\0';
            }

            return char.ToLower(Name[index + 1]);
         }
      }

      /// <summary>
      /// Gets or sets a path to an image to display for this tab when the toolbar is collapsed.
      /// </summary>
      [DefaultValueAttribute(null)]
      public ImageSource Image
      {
         get => mImage;
         set
         {
            if (value == mImage)
               return;

            mImage = value;
            RaisePropertyChanged(ImagePropertyName);
         }
      }

      public bool IsBrowsing
      {
         get => mIsBrowsing;
         set
         {
            if (value == mIsBrowsing)
               return;

            mIsBrowsing = value;
            // On entering browse mode, panel visibility is recomputed using the current filter
            // state.
            if(IsBrowsing)
            {
               EvaluatePanelVisibility(IsFilterApplied);
            }

            //Always revert to empty filter
            TabFilter = string.Empty;

            RaisePropertyChanged(IsBrowsingPropertyName);
         }
      }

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

      public string TabFilter
      {
         get => mTabFilter;
         set
         {
            if (value == mTabFilter)
               return;

            mTabFilter = value;
            RaisePropertyChanged(TabFilterName);

            // Runs after the change notification, so IsFilterApplied and item visibility lag the
            // TabFilter notification.
            CalculateItemVisibility();
         }
      }

      /// <summary>
      /// True if TabFilter has been applied to a the current items in this toolbar tab.
      /// </summary>
      public bool IsFilterApplied
      {
         get => mIsFilterApplied;
         private set
         {
            if (value == mIsFilterApplied)
               return;

            mIsFilterApplied = value;
            RaisePropertyChanged(IsFilterAppliedPropertyName);
         }
      }

      public bool ShowTabShortcutKey
      {
         get => mShowTabShortcutKey;
         set
         {
            if (value == mShowTabShortcutKey)
               return;

            mShowTabShortcutKey = value;
            RaisePropertyChanged(ShowTabShortcutKeyPropertyName);
         }
      }

      private void CalculateItemVisibility()
      {
         if(string.IsNullOrEmpty(TabFilter))
         {
            RemoveFilter();
         }
         else
         {
            ApplyFilter();
         }
      }

      private Dictionary<ToolbarPanel, TabSettings> PreFilterFlyoutValues => mPreFilterFlyoutValues;

      private bool IsInitialFilterEntry { get; set; }

      private void ApplyFilter()
      {
         // Both sides are lower-cased invariantly, so "Save" matches the filter "sa".
         string filter = TabFilter.ToLowerInvariant();
         foreach(ToolbarItem item in GetAllItems())
         {
            // Separators and untitled items never match, so a filter hides them.
            if(item.IsSeparator || string.IsNullOrEmpty(item.Title))
            {
               item.IsInFilterCondition = false;
            }
            else
            {
               // A plain substring test: the filter "ve" matches "Save" and "Move".
               item.IsInFilterCondition = item.Title.ToLowerInvariant().Contains(filter);
            }
         }

         EvaluatePanelVisibility(true);

         if(IsInitialFilterEntry)
         {
            // The first non-empty filter after a clear snapshots each panel's flyout and strip
            // settings, then turns them off so matches show inline; later keystrokes skip this so
            // the snapshot keeps the pre-filter values.
            foreach(ToolbarPanel panel in Panels)
            {
               TabSettings panelTabSettings = new()
               {
                  IsFlyoutMode = panel.IsFlyoutMode,
                  StripText = panel.StripText,
                  StripIcon = panel.StripIcon
               };

               PreFilterFlyoutValues[panel] = panelTabSettings;

               panel.IsFlyoutMode = false;
               panel.StripText = false;
               panel.StripIcon = false;
            }
            IsInitialFilterEntry = false;
         }
         IsFilterApplied = true;
      }

      private void EvaluatePanelVisibility(bool applyingFilter)
      {
         foreach(ToolbarPanel panel in Panels)
         {
            // When no filter is applied, separator panels stay visible; otherwise a panel is
            // visible only if it has a non-separator item whose action exists and is visible and,
            // when filtering, matches the filter.
            panel.IsVisible = (!applyingFilter && panel.IsSeparator) ||
                              panel.Items.Any(item => !item.IsSeparator && (!applyingFilter || item.IsInFilterCondition) && (item.Action?.IsVisible ?? false));
         }
      }

      private void RemoveFilter()
      {
         foreach(ToolbarItem item in GetAllItems())
         {
            item.IsInFilterCondition = true;
         }

         foreach(ToolbarPanel panel in Panels)
         {
            // Panels added while a filter was active have no snapshot and keep their current
            // settings.
            if(PreFilterFlyoutValues.TryGetValue(panel, out TabSettings preFilterTabSettings))
            {
               panel.IsFlyoutMode = preFilterTabSettings.IsFlyoutMode;
               panel.StripIcon = preFilterTabSettings.StripIcon;
               panel.StripText = preFilterTabSettings.StripText;
            }
         }

         EvaluatePanelVisibility(false);

         // Re-arms the snapshot so the next filter session captures the settings as they are now.
         IsInitialFilterEntry = true;
         IsFilterApplied = false;
      }

      /// <summary>
      /// Lazy iteration; changing Panels or a panel's Items while enumerating throws.
      /// </summary>
      private IEnumerable<ToolbarItem> GetAllItems()
      {
         foreach(ToolbarPanel panel in Panels)
         {
            foreach(ToolbarItem item in panel.Items)
            {
               yield return item;
            }
         }
      }

      public GestureTransitionState CurrentTabFlyoutGestureState
      {
         get => mCurrentTabFlyoutGestureState;
         set
         {
            if (value == mCurrentTabFlyoutGestureState)
               return;

            mCurrentTabFlyoutGestureState = value;
            foreach (ToolbarPanel panel in Panels)
            {
               // Every panel gets the same lock flag; only Lock sets it true, Start and Hover
               // clear it.
               panel.IsGestureLockForFlyout = CurrentTabFlyoutGestureState == GestureTransitionState.Lock;
            }
            RaisePropertyChanged(CurrentTabFlyoutGestureStatePropertyName);
         }
      }

      public ToolbarItem CurrentHighlightedSelection
      {
         get => mCurrentHighlightedSelection;
         set
         {
            if (value == mCurrentHighlightedSelection)
               return;

            //make a temporary reference for manipulating the flyout status
            ToolbarItem oldSelection = mCurrentHighlightedSelection;

            //reset the old selection first before applying any new stuff
            if (oldSelection is not null)
            {
               oldSelection.IsHighlighted = false;

               //in case where we were setting a new open flyout, ensure we got back to our old panel stuff before setting new
               if (oldSelection.Owner is not null)
               {
                  // The old panel's flyout mode is restored only when the highlight leaves that
                  // panel; moving within the same panel keeps flyout mode off.
                  if (value is null || oldSelection.Owner != value.Owner)
                  {
                     RestorePanelFlyoutMode(oldSelection.Owner);
                  }
               }
            }

            //ensure we're setting any member variables before any logic flow
            mCurrentHighlightedSelection = value;

            //then apply new stuff
            if (mCurrentHighlightedSelection is not null)
            {
               mCurrentHighlightedSelection.IsHighlighted = true;

               // Only keyboard navigation opens the panel inline; mouse selection leaves flyout
               // mode alone, and panels already inside a flyout are left as they are.
               if (mCurrentHighlightedSelection.Owner is not null
                  && CurrentSelectionType == SelectionInputType.Keyboard
                  && !mCurrentHighlightedSelection.Owner.IsInFlyout)
               {
                  StorePanelFlyoutMode(mCurrentHighlightedSelection.Owner);
                  mCurrentHighlightedSelection.Owner.IsFlyoutMode = false;
               }
            }

            RaisePropertyChanged(CurrentHighlightedSelectionPropertyName);
         }
      }

      private void StorePanelFlyoutMode(ToolbarPanel panel)
      {
         //ensure we only store the original value one time
         if (!HighlightedPanelFormerFlyoutModes.ContainsKey(panel))
         {
            HighlightedPanelFormerFlyoutModes[panel] = panel.IsFlyoutMode;
         }
      }

      private void RestorePanelFlyoutMode(ToolbarPanel panel)
      {
         if (HighlightedPanelFormerFlyoutModes.TryGetValue(panel, out bool value))
         {
            panel.IsFlyoutMode = value;
            // Removing the entry lets the next keyboard visit store the panel's mode afresh.
            HighlightedPanelFormerFlyoutModes.Remove(panel);
         }
      }

      //need to track the way the item we're hovering over got there
      // (i.e. keyboard shortcut invokes flyouts, mouse enter will not)
      public SelectionInputType CurrentSelectionType { get; set; }

      /// <summary>
      /// stores a dictionary of panels that are highlighted along with their flyout mode.
      /// Needed for keyboard navigation of toolbar ToolbarItems.
      /// </summary>
      private Dictionary<ToolbarPanel, bool> HighlightedPanelFormerFlyoutModes { get; set; }

      public IEnumerable<ToolbarItem> GetVisibleItems()
      {
        foreach (var item in GetAllItems())
        {
          // Mirrors the panel visibility rule: while filtering only matches count, and separators
          // or items without a visible action are never returned.
          if (!IsFilterApplied || item.IsInFilterCondition)
          {
            if (!item.IsSeparator && item.Action != null && item.Action.IsVisible)
            {
              yield return item;
            }
          }
        }
      }

      #region Member Variables and Property Name Definitions

      public static string ToolbarPropertyName = "Toolbar";
      public static string PanelsPropertyName = "Panels";
      public static string NamePropertyName = "Name";
      public static string ImagePropertyName = "Image";
      public static string IsBrowsingPropertyName = "IsBrowsing";
      public static string IsHoverPropertyName = "IsHover";
      public static string TabFilterName = "TabFilter";
      public static string IsFilterAppliedPropertyName = "IsFilterApplied";
      public static string ShowTabShortcutKeyPropertyName = "ShowTabShortcutKey";
      public static string CurrentTabFlyoutGestureStatePropertyName = "CurrentTabFlyoutGestureState";
      public static string CurrentHighlightedSelectionPropertyName = "CurrentHighlightedSelection";

      /// <summary>
      /// Snapshot of the panel settings that filtering overrides, restored when the filter is
      /// cleared.
      /// </summary>
      private struct TabSettings
      {
         public bool IsFlyoutMode;
         public bool StripText;
         public bool StripIcon;
      }

      #endregion
   }
}
