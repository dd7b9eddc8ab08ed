/*
 * Tests the tab's filtering, browsing, keyboard highlight, gesture lock, hover and shortcut rules,
 * using small helpers that build items, panels and tabs. Items get a TestAction, so an item's
 * action visibility can be switched off. Each test sets state through tab properties and checks
 * the resulting panel and item flags.
 */
using System.Collections.Generic;
using System.Linq;
using UiViewModels.ActionContainer;
using Xunit;

namespace UiViewModels.Tests
{
    public class ToolbarTabTests
    {
        /// <summary>
        /// Passing visible false hides the action, which keeps the item out of the visible items
        /// even when its title matches.
        /// </summary>
        private static ToolbarItem Item(string title, bool visible = true) =>
            new() { Title = title, Action = new TestAction { Visible = visible } };

        private static ToolbarPanel Panel(params ToolbarItem[] items)
        {
            ToolbarPanel panel = new();
            foreach (ToolbarItem item in items)
            {
                // Adding through Items makes the panel the item's Owner, which the highlight tests
                // rely on.
                panel.Items.Add(item);
            }
            return panel;
        }

        private static ToolbarTab Tab(params ToolbarPanel[] panels)
        {
            ToolbarTab tab = new();
            foreach (ToolbarPanel panel in panels)
            {
                tab.Panels.Add(panel);
            }
            return tab;
        }

        [Fact]
        public void FilterKeepsMatchesAndClearingRestoresPanels()
        {
            ToolbarPanel files = Panel(Item("Save"), Item("Open"));
            files.IsFlyoutMode = files.StripText = files.StripIcon = true;
            ToolbarPanel others = Panel(Item("Close"), Item("Sample", visible: false));
            ToolbarTab tab = Tab(files, others);

            // "SA" matches "Save" and "Sample" ignoring case, but "Sample" has a hidden action.
            // The others panel is therefore left with no visible match and is hidden. The matching
            // panel is shown with its flyout and strip flags turned off.
            tab.TabFilter = "SA";

            Assert.True(tab.IsFilterApplied);
            Assert.True(files.IsVisible);
            Assert.False(others.IsVisible);
            Assert.False(files.IsFlyoutMode || files.StripText || files.StripIcon);
            Assert.Equal(new[] { "Save" }, tab.GetVisibleItems().Select(item => item.Title));

            // Clearing restores the saved flags and visibility. "Sample" stays out because its
            // action is still hidden.
            tab.TabFilter = string.Empty;

            Assert.False(tab.IsFilterApplied);
            Assert.True(others.IsVisible);
            Assert.True(files.IsFlyoutMode && files.StripText && files.StripIcon);
            Assert.Equal(new[] { "Save", "Open", "Close" }, tab.GetVisibleItems().Select(item => item.Title));
        }

        [Fact]
        public void SeparatorsAndUntitledItemsNeverMatchAndSeparatorPanelsShowWithoutFilter()
        {
            // The title contains "s", yet a separator is expected not to match.
            ToolbarItem separator = Item("Save");
            separator.IsSeparator = true;
            ToolbarItem untitled = Item(null);
            ToolbarPanel separatorPanel = new() { IsSeparator = true };
            ToolbarTab tab = Tab(Panel(separator, untitled), separatorPanel);

            tab.TabFilter = "s";

            Assert.False(separator.IsInFilterCondition);
            Assert.False(untitled.IsInFilterCondition);
            Assert.False(separatorPanel.IsVisible);

            tab.TabFilter = string.Empty;

            Assert.True(separatorPanel.IsVisible);
        }

        [Fact]
        public void ClearingRestoresSettingsFromBeforeTheFirstKeystroke()
        {
            ToolbarPanel panel = Panel(Item("Save"));
            panel.IsFlyoutMode = true;
            ToolbarTab tab = Tab(panel);

            // Two keystrokes are followed by a panel added mid-filter. Clearing is expected to
            // restore the flags saved at the first keystroke and to leave the new panel's own
            // StripText alone.
            tab.TabFilter = "s";
            tab.TabFilter = "sa";
            ToolbarPanel addedWhileFiltering = Panel(Item("Open"));
            addedWhileFiltering.StripText = true;
            tab.Panels.Add(addedWhileFiltering);
            tab.TabFilter = string.Empty;

            Assert.True(panel.IsFlyoutMode);
            Assert.True(addedWhileFiltering.StripText);
        }

        [Fact]
        public void BrowsingRecomputesVisibilityAndClearsFilter()
        {
            ToolbarPanel panel = Panel(Item("Open"));
            ToolbarTab tab = Tab(panel);
            // The panel is hidden by hand so the browsing switch can be seen to recompute
            // visibility.
            panel.IsVisible = false;

            tab.IsBrowsing = true;
            Assert.True(panel.IsVisible);

            tab.IsBrowsing = false;
            tab.TabFilter = "sa";
            // Entering browsing with a filter set is expected to clear the filter and show the
            // panels again.
            tab.IsBrowsing = true;

            Assert.Equal(string.Empty, tab.TabFilter);
            Assert.False(tab.IsFilterApplied);
            Assert.True(panel.IsVisible);
        }

        [Fact]
        public void KeyboardHighlightOpensPanelInlineUntilTheHighlightLeaves()
        {
            ToolbarItem save = Item("Save");
            ToolbarItem close = Item("Close");
            ToolbarPanel files = Panel(save);
            ToolbarPanel others = Panel(close);
            files.IsFlyoutMode = others.IsFlyoutMode = true;
            ToolbarTab tab = Tab(files, others);

            // In keyboard mode, highlighting an item shows its panel inline. Moving the highlight
            // to another panel puts the first back into flyout mode. In mouse mode, the saved
            // flyout modes come back.
            tab.CurrentSelectionType = ToolbarTab.SelectionInputType.Keyboard;
            tab.CurrentHighlightedSelection = save;

            Assert.True(save.IsHighlighted);
            Assert.False(files.IsFlyoutMode);

            tab.CurrentHighlightedSelection = close;

            Assert.False(save.IsHighlighted);
            Assert.True(files.IsFlyoutMode);
            Assert.False(others.IsFlyoutMode);

            tab.CurrentSelectionType = ToolbarTab.SelectionInputType.Mouse;
            tab.CurrentHighlightedSelection = save;

            Assert.True(files.IsFlyoutMode);
            Assert.True(others.IsFlyoutMode);
        }

        [Fact]
        public void KeyboardHighlightKeepsPanelInlineWithinItAndLeavesFlyoutContentsAlone()
        {
            ToolbarItem save = Item("Save");
            ToolbarItem open = Item("Open");
            ToolbarItem nested = Item("Close");
            ToolbarPanel files = Panel(save, open);
            ToolbarPanel inFlyout = Panel(nested);
            files.IsFlyoutMode = inFlyout.IsFlyoutMode = inFlyout.IsInFlyout = true;
            ToolbarTab tab = Tab(files, inFlyout);
            tab.CurrentSelectionType = ToolbarTab.SelectionInputType.Keyboard;

            tab.CurrentHighlightedSelection = save;
            // A mouse highlight of another item in the same panel keeps that panel inline.
            tab.CurrentSelectionType = ToolbarTab.SelectionInputType.Mouse;
            tab.CurrentHighlightedSelection = open;
            Assert.False(files.IsFlyoutMode);

            tab.CurrentSelectionType = ToolbarTab.SelectionInputType.Keyboard;
            // Its panel is already inside a flyout, so its flyout mode is expected to stay on.
            tab.CurrentHighlightedSelection = nested;
            Assert.True(inFlyout.IsFlyoutMode);
        }

        [Fact]
        public void GestureLockReachesEveryPanel()
        {
            ToolbarTab tab = Tab(new ToolbarPanel(), new ToolbarPanel());

            // Lock sets the gesture flag on every panel, and Start clears it.
            tab.CurrentTabFlyoutGestureState = ToolbarTab.GestureTransitionState.Lock;
            Assert.All(tab.Panels, panel => Assert.True(panel.IsGestureLockForFlyout));

            tab.CurrentTabFlyoutGestureState = ToolbarTab.GestureTransitionState.Start;
            Assert.All(tab.Panels, panel => Assert.False(panel.IsGestureLockForFlyout));
        }

        [Fact]
        public void HoverTogglesCloseRequestOnSiblingsOfListenedPanels()
        {
            ToolbarPanel hovered = new();
            ToolbarPanel sibling = new();
            ToolbarPanel removed = new();
            ToolbarTab tab = Tab(hovered, sibling, removed);

            hovered.IsHover = true;

            Assert.False(hovered.RequestCloseFlyout);
            Assert.True(sibling.RequestCloseFlyout);
            Assert.True(removed.RequestCloseFlyout);

            tab.Panels.Remove(removed);
            // If the removed panel were still listened to, this hover would toggle sibling back to
            // false.
            removed.IsHover = true;

            Assert.True(sibling.RequestCloseFlyout);

            tab.Panels.Clear();
            tab.Panels.Add(sibling);
            // After Clear, hovered is no longer in the tab, so its hover change must not toggle
            // sibling.
            hovered.IsHover = false;

            Assert.True(sibling.RequestCloseFlyout);
        }

        [Fact]
        public void ShortcutKeyIsTheLowerCasedCharacterAfterTheAmpersand()
        {
            // The shortcut is the character after the ampersand, lowercased. It is '\0' when there
            // is no ampersand or nothing follows it.
            Assert.Equal('f', new ToolbarTab { Name = "&File" }.ShortcutKey);
            Assert.Equal('\0', new ToolbarTab { Name = "File" }.ShortcutKey);
            Assert.Equal('\0', new ToolbarTab { Name = "File&" }.ShortcutKey);
        }

        [Fact]
        public void ChangeIsNotifiedOnceUnderItsPropertyName()
        {
            ToolbarTab tab = new();
            List<string> changes = new();
            tab.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            tab.Name = "&File";
            // Setting the same value again raises nothing, so exactly one name is recorded.
            tab.Name = "&File";

            Assert.Equal(new[] { ToolbarTab.NamePropertyName }, changes);
        }
    }
}
