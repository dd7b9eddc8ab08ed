/*
 * Tests the viewport view-models. Preset editing is expected to reach every preset, including
 * presets added or assigned later, and to end when adding ends. A replaced collection is expected
 * to be ignored. The settings panel is expected to stay open while any tab edits, and an IsActive
 * change is expected to clear the highlight.
 */
using System.Collections.ObjectModel;
using UiViewModels.ViewportTabs;
using Xunit;

namespace UiViewModels.Tests
{
    public class ViewportsTests
    {
        [Fact]
        public void EditingPresetsReachesEveryPresetAndEndsWithAdding()
        {
            ViewportPreset first = new();
            Viewports viewports = new() { Presets = new ObservableCollection<ViewportPreset> { first } };

            viewports.IsInAdding = true;
            // Editing is switched on while adding, so the later IsInAdding false can be seen to
            // end it.
            viewports.IsEditingPresets = true;
            ViewportPreset added = new();
            viewports.Presets.Add(added);
            ViewportPreset assigned = new();
            // A wholly new collection must also have its presets marked as editing, which shows
            // the new collection is picked up.
            viewports.Presets = new ObservableCollection<ViewportPreset> { assigned };

            Assert.True(first.IsEditing);
            Assert.True(added.IsEditing);
            Assert.True(assigned.IsEditing);

            viewports.IsInAdding = false;

            Assert.False(viewports.IsEditingPresets);
            Assert.False(assigned.IsEditing);
        }

        [Fact]
        public void ReplacedPresetsCollectionIsNoLongerListenedTo()
        {
            ObservableCollection<ViewportPreset> old = new();
            ViewportPreset current = new();
            Viewports viewports = new() { Presets = old, IsEditingPresets = true };
            viewports.Presets = new ObservableCollection<ViewportPreset> { current };
            current.IsEditing = false;

            // Had the old collection still been listened to, this add would set current back to
            // editing.
            old.Add(new ViewportPreset());

            Assert.False(current.IsEditing);
        }

        [Fact]
        public void TabSettingsPanelStaysOpenWhileAnyTabIsEditing()
        {
            Viewports viewports = new();
            ViewportTab first = new() { OwningViewportsViewModel = viewports };
            ViewportTab second = new() { OwningViewportsViewModel = viewports };
            viewports.Views.Add(first);
            viewports.Views.Add(second);

            first.IsEditingProperties = true;
            Assert.True(viewports.IsTabSettingsPanelOpen);

            second.IsEditingProperties = true;
            // With second still editing, clearing first must not close the panel.
            first.IsEditingProperties = false;
            Assert.True(viewports.IsTabSettingsPanelOpen);

            second.IsEditingProperties = false;
            Assert.False(viewports.IsTabSettingsPanelOpen);
        }

        [Fact]
        public void ChangingIsActiveClearsHighlight()
        {
            ViewportTab tab = new() { IsHighlight = true };

            tab.IsActive = true;

            Assert.False(tab.IsHighlight);
        }
    }
}
