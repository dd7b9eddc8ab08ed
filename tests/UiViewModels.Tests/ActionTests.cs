/*
 * Defines a minimal action command whose visibility and CanExecute come from public fields, and
 * one test on what the adapter base class derives from it. The test expects both button and menu
 * text to equal the action text. It also expects IsEnabled to follow CanExecute and
 * CanExecuteChanged to report the action as its sender.
 */
using System;
using System.Windows.Input;
using UiViewModels.Actions;
using Xunit;

namespace UiViewModels.Tests
{
    /// <summary>
    /// An action as a caller writes one; visibility and CanExecute are set by the tests.
    /// </summary>
    public class TestAction : CuiActionCommandAdapter
    {
        public bool Visible = true;
        public bool Enabled = true;

        public override string ActionText => "Save";
        public override string Category => "File";
        public override string InternalActionText => "save";
        public override string InternalCategory => "file";
        public override bool IsVisible => Visible;

        /// <summary>
        /// IsEnabled on the base class is expected to reflect this value, so setting Enabled false
        /// makes the action disabled.
        /// </summary>
        public override bool CanExecute(object parameter) => Enabled;

        public override void Execute(object parameter)
        {
        }

        /// <summary>
        /// Exposes the base class's protected raiser so the test can fire CanExecuteChanged on
        /// demand.
        /// </summary>
        public void RaiseCanExecuteChanged() => OnCanExecuteChanged(EventArgs.Empty);
    }

    public class ActionTests
    {
        [Fact]
        public void AdapterDerivesTextsAndStateAndRaisesCanExecuteChanged()
        {
            TestAction action = new();
            ICommand command = action;
            object sender = null;
            // The handler records the sender, so the final assertion can check that the event
            // reports the action itself.
            command.CanExecuteChanged += (s, e) => sender = s;

            action.Enabled = false;
            action.RaiseCanExecuteChanged();

            Assert.Equal("Save", action.ButtonText);
            Assert.Equal("Save", action.MenuText);
            Assert.False(action.IsEnabled);
            Assert.Same(action, sender);
        }
    }
}
