/*
 * Tests value equality on workspace items and subsystems, and change notification on the workspace
 * manager. Items compare by Identifier and Name only, case-sensitively, and subsystems compare by
 * Name and Value only. Null is never equal.
 */
using System.Collections.Generic;
using UiViewModels.Workspaces;
using Xunit;

namespace UiViewModels.Tests
{
    public class WorkspacesTests
    {
        [Fact]
        public void ItemsCompareByIdentifierAndNameOnly()
        {
            WorkspaceLoaderItem item = new() { Identifier = "id", Name = "Default", FullPath = "a.xml", IsActive = true };

            // FullPath and IsActive differ, yet the items are equal.
            Assert.True(item.Equals(new WorkspaceLoaderItem { Identifier = "id", Name = "Default", FullPath = "b.xml" }));
            Assert.False(item.Equals(new WorkspaceLoaderItem { Identifier = "other", Name = "Default" }));
            // "Default" and "default" differ, so the comparison is case-sensitive.
            Assert.False(item.Equals(new WorkspaceLoaderItem { Identifier = "id", Name = "default" }));
            Assert.False(item.Equals(null));
            // Two null identifiers with equal names are equal, but a null identifier does not
            // equal "id".
            Assert.True(new WorkspaceLoaderItem { Name = "Default" }.Equals(new WorkspaceLoaderItem { Name = "Default" }));
            Assert.False(new WorkspaceLoaderItem { Name = "Default" }.Equals(item));
        }

        [Fact]
        public void SubsystemsCompareByNameAndValueOnly()
        {
            WorkspaceLoaderItemSubsystem subsystem = new() { Name = "Render", Value = true, Description = "one" };

            // Description differs and is ignored.
            Assert.True(subsystem.Equals(new WorkspaceLoaderItemSubsystem { Name = "Render", Value = true, Description = "two" }));
            Assert.False(subsystem.Equals(new WorkspaceLoaderItemSubsystem { Name = "Render", Value = false }));
            Assert.False(subsystem.Equals(new WorkspaceLoaderItemSubsystem { Name = "render", Value = true }));
            Assert.False(subsystem.Equals(null));
        }

        [Fact]
        public void ManagerNotifiesActiveWorkspaceChange()
        {
            WorkspaceManager manager = new();
            WorkspaceLoaderItem item = new() { Name = "Default" };
            manager.Workspaces.Add(item);
            List<string> changes = new();
            manager.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            manager.CurrentActiveWorkspace = item;
            // The repeated assignment of the same item raises nothing, so a single notification is
            // expected.
            manager.CurrentActiveWorkspace = item;

            Assert.Equal(new[] { WorkspaceManager.CurrentActiveWorkspacePropertyName }, changes);
            Assert.Same(item, manager.CurrentActiveWorkspace);
        }
    }
}
