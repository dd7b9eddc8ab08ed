/*
 * Owns the list of viewport tabs and the list of presets and keeps shared flags in step with them.
 * Changing IsEditingPresets, replacing Presets, or any change to the Presets collection pushes the
 * current IsEditingPresets value onto every preset. Leaving adding mode turns preset editing off.
 * Tabs call CheckForOpenTabSettingsPanels when their editing flag changes, and it recomputes
 * IsTabSettingsPanelOpen from all tabs.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace UiViewModels.ViewportTabs
{
    public class Viewports : ViewModelBase
    {
        public static readonly string ViewsPropertyName = "Views";
        public static readonly string PresetsPropertyName = "Presets";
        public static readonly string CanCreateMoreViewsPropertyName = "CanCreateMoreViews";
        public static readonly string IsInAddingPropertyName = "IsInAdding";
        public static readonly string IsEditingPresetsPropertyName = "IsEditingPresets";
        public static readonly string CreateCommandPropertyName = "CreateCommand";
        public static readonly string CreatePresetCommandPropertyName = "CreatePresetCommand";
        public static readonly string MainWindowHwndPropertyName = "MainWindowHwnd";
        public static string IsTabSettingsPanelOpenPropertyName = "IsTabSettingsPanelOpen";

        private ObservableCollection<ViewportTab> mViews;
        private ObservableCollection<ViewportPreset> mPresets;
        private bool mCanCreateMoreViews;
        private bool mIsInAdding;
        private bool mIsEditingPresets;
        private ICommand mCreateCommand;
        private ICommand mCreatePresetCommand;
        private IntPtr mMainWindowHwnd;
        private bool mIsTabSettingsPanelOpen;

        public Viewports()
        {
            // Views starts as an empty collection while Presets stays null until assigned; every
            // use of Presets below checks for null.
            Views = new ObservableCollection<ViewportTab>();
            IsEditingPresets = false;
        }

        public ObservableCollection<ViewportTab> Views
        {
            get { return mViews; }
            set
            {
                if (value == mViews) return;

                this.mViews = value;
                RaisePropertyChanged(ViewsPropertyName);
            }
        }


        public ObservableCollection<ViewportPreset> Presets
        {
            get { return mPresets; }
            set
            {
                if (value == mPresets) return;

                // The old collection must be unhooked before mPresets is replaced, because
                // RemovePresetHandlers reads the Presets property; in the reverse order it would
                // unhook the new collection and leave the old one still calling back.
                if (mPresets != null)
                {
                    RemovePresetHandlers();
                }

                this.mPresets = value;

                if (mPresets != null)
                {
                    AddPresetHandlers();
                }

                // New presets arrive with whatever IsEditing they had; this makes them all match
                // IsEditingPresets at once.
                SynchEditingPresets();

                RaisePropertyChanged(PresetsPropertyName);
            }
        }

        private void AddPresetHandlers()
        {
            if (Presets == null) return; 

            Presets.CollectionChanged += SynchPresetsOnCollectionChanged;
        }

        private void RemovePresetHandlers()
        {
            if (Presets == null) return;

            Presets.CollectionChanged -= SynchPresetsOnCollectionChanged;
        }

        private void SynchPresetsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Runs for any kind of change, whether add, remove, replace or reset, and re-applies
            // the flag to every preset, so an added preset picks up the current editing state.
            SynchEditingPresets();
        }

        public bool CanCreateMoreViews
        {
            get { return mCanCreateMoreViews; }
            set
            {
                if (value == this.mCanCreateMoreViews) return;

                this.mCanCreateMoreViews = value;
                RaisePropertyChanged(CanCreateMoreViewsPropertyName);
            }
        }

        public bool IsInAdding
        {
            get { return mIsInAdding; }
            set
            {
                if (value == mIsInAdding) return;

                // The field is set first so the nested change below sees the new state; when
                // adding ends, IsEditingPresets turns off and its notification goes out before
                // IsInAdding's.
                mIsInAdding = value;

                if (!IsInAdding)
                {
                    IsEditingPresets = false;
                }

                RaisePropertyChanged(IsInAddingPropertyName);
            }
        }

        public bool IsEditingPresets
        {
            get { return mIsEditingPresets; }
            set
            {
                if (value == mIsEditingPresets) return;

                mIsEditingPresets = value;
                SynchEditingPresets();

                RaisePropertyChanged(IsEditingPresetsPropertyName);
            }
        }

        private void SynchEditingPresets()
        {
            if (Presets != null)
            {
                foreach (ViewportPreset preset in Presets)
                {
                    // Each preset's own setter skips unchanged values, so only presets whose flag
                    // differs raise PropertyChanged.
                    preset.IsEditing = IsEditingPresets;
                }
            }
        }

        public ICommand CreateCommand
        {
            get { return this.mCreateCommand; }
            set
            {
                if (value == this.mCreateCommand) return;

                this.mCreateCommand = value;
                RaisePropertyChanged(CreateCommandPropertyName);
            }
        }

        public ICommand CreatePresetCommand
        {
            get { return mCreatePresetCommand; }
            set
            {
                if (value == this.mCreatePresetCommand) return;

                this.mCreatePresetCommand = value;
                RaisePropertyChanged(CreatePresetCommandPropertyName);
            }
        }

        public IntPtr MainWindowHwnd
        {
            get { return mMainWindowHwnd; }
            set
            {
                // IntPtr compares by value, so assigning the same handle again raises nothing.
                if (value == mMainWindowHwnd) return;

                this.mMainWindowHwnd = value;
                this.RaisePropertyChanged(MainWindowHwndPropertyName);
            }
        }

        public bool IsTabSettingsPanelOpen
        {
            get { return mIsTabSettingsPanelOpen; }
            // Private, so only CheckForOpenTabSettingsPanels changes it.
            private set
            {
                if (value == mIsTabSettingsPanelOpen) return;

                this.mIsTabSettingsPanelOpen = value; 
                RaisePropertyChanged(IsTabSettingsPanelOpenPropertyName);
            }
        }

        internal void CheckForOpenTabSettingsPanels()
        {
            // True when at least one tab is editing its properties, and false for an empty list;
            // Views must not be null here, since Enumerable.Any throws on a null source.
            this.IsTabSettingsPanelOpen = this.Views.Any((view) => view.IsEditingProperties);
        }
    }
}
