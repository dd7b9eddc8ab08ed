/*
 * Builds a toolbar tab from two panels of named actions and adds a separator item to the first
 * panel. It sets the tab filter from the first command-line argument and prints each panel's
 * visibility and flyout mode and the titles of the visible items. It then clears the filter and
 * prints the same report again.
 */
using System;
using System.Linq;
using UiViewModels.ActionContainer;
using UiViewModels.Actions;

// Builds a toolbar tab, filters it by the first argument, then clears the filter.
ToolbarTab tab = new() { Name = "&File" };
tab.Panels.Add(MakePanel(false, "Open", "Save", "Save As"));
tab.Panels.Add(MakePanel(true, "Close", "Exit"));
tab.Panels[0].Items.Add(new ToolbarItem { IsSeparator = true });

// With no argument the filter is the empty string, which is the same value the clear step sets, so
// both reports show the unfiltered tab.
tab.TabFilter = args.Length > 0 ? args[0] : string.Empty;
Print($"Filter \"{tab.TabFilter}\":");
tab.TabFilter = string.Empty;
Print("Filter cleared:");

void Print(string heading)
{
   Console.WriteLine(heading);
   for (int i = 0; i < tab.Panels.Count; i++)
   {
      Console.WriteLine($"  panel {i}: IsVisible={tab.Panels[i].IsVisible} IsFlyoutMode={tab.Panels[i].IsFlyoutMode}");
   }
   // Only items returned by GetVisibleItems are listed, so the report shows what the filter kept.
   Console.WriteLine("  items: " + string.Join(", ", tab.GetVisibleItems().Select(item => item.Title)));
}

// Each title becomes one item whose action carries the same text, so every item in the example is
// titled and has a visible action.
static ToolbarPanel MakePanel(bool isFlyoutMode, params string[] titles)
{
   ToolbarPanel panel = new() { IsFlyoutMode = isFlyoutMode };
   foreach (string title in titles)
   {
      panel.Items.Add(new ToolbarItem { Title = title, Action = new NamedAction(title) });
   }
   return panel;
}

/// <summary>
/// Display and internal texts are both the constructor text. Execute is empty, so running one of
/// these actions has no effect.
/// </summary>
class NamedAction(string text) : CuiActionCommandAdapter
{
   public override string ActionText => text;
   public override string Category => "File";
   public override string InternalActionText => text;
   public override string InternalCategory => "File";

   public override void Execute(object parameter)
   {
   }
}
