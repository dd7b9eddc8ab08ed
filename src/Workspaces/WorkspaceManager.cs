/*
 * Holds the list of workspaces, the one currently active, and commands for saving, restoring and
 * choosing entry and exit scripts. The commands are assigned from outside and only stored here for
 * binding; nothing in this class runs them. CurrentActiveWorkspace and each command setter skip an
 * unchanged reference and otherwise raise PropertyChanged with their name constant.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UiViewModels.Workspaces
{
    public class WorkspaceManager : ViewModelBase
    {
        public static readonly string WorkspacesPropertyName = "Workspaces";
        public static readonly string CurrentActiveWorkspacePropertyName = "CurrentActiveWorkspace";
        public static readonly string SaveAsNewCommandPropertyName = "SaveAsNewCommand";
        public static readonly string SaveAsDefaultCommandPropertyName = "SaveAsDefaultCommand";
        public static readonly string RestoreToDefaultCommandPropertyName = "RestoreToDefaultCommand";
        public static readonly string BrowseEntryScriptCommandPropertyName = "BrowseEntryScriptCommand";
        public static readonly string BrowseExitScriptCommandPropertyName = "BrowseExitScriptCommand";
        public static string ProcessSaveAsNewCommandPropertyName = "ProcessSaveAsNewCommand";
        private WorkspaceLoaderItem mCurrentActiveWorkspace;
        private ICommand mSaveAsNewCommand;
        private ICommand mSaveAsDefaultCommand;
        private ICommand mRestoreToDefaultCommand;
        private ICommand mBrowseEntryScriptCommand;
        private ICommand mBrowseExitScriptCommand;
        private ICommand mProcessSaveAsNewCommand;
        public WorkspaceManager()
        {
            // The list is created once here and the property has a private setter, so it is not
            // replaced and is not null after construction; callers change its contents, which the
            // collection reports through its own CollectionChanged.
            Workspaces = new ObservableCollection<WorkspaceLoaderItem>();
        }

        public ObservableCollection<WorkspaceLoaderItem> Workspaces { get; private set; }

        public WorkspaceLoaderItem CurrentActiveWorkspace
        {
            get { return mCurrentActiveWorkspace; }
            set
            {
                // Compares references, not WorkspaceLoaderItem.Equals: assigning a different
                // instance with the same Identifier and Name still notifies. Setting this does not
                // change the IsActive flag of the old or the new item, and the item is not checked
                // against Workspaces.
                if (value == mCurrentActiveWorkspace) return;

                this.mCurrentActiveWorkspace = value;
                this.RaisePropertyChanged(CurrentActiveWorkspacePropertyName);
            }
        }

        public ICommand SaveAsNewCommand
        {
            get { return this.mSaveAsNewCommand; }
            set
            {
                if (value == this.mSaveAsNewCommand) return;

                this.mSaveAsNewCommand = value;
                this.RaisePropertyChanged(SaveAsNewCommandPropertyName);
            }
        }

        public ICommand SaveAsDefaultCommand
        {
            get { return this.mSaveAsDefaultCommand; }
            set
            {
                if (value == this.mSaveAsDefaultCommand) return;

                this.mSaveAsDefaultCommand = value;
                this.RaisePropertyChanged(SaveAsDefaultCommandPropertyName);
            }
        }

        public ICommand RestoreToDefaultCommand
        {
            get { return mRestoreToDefaultCommand; }
            set
            {
                if (value == this.mRestoreToDefaultCommand) return;

                this.mRestoreToDefaultCommand = value;
                this.RaisePropertyChanged(RestoreToDefaultCommandPropertyName);
            }
        }

        public ICommand BrowseEntryScriptCommand
        {
            get { return this.mBrowseEntryScriptCommand; }
            set
            {
                if (value == this.mBrowseEntryScriptCommand) return;

                this.mBrowseEntryScriptCommand = value;
                this.RaisePropertyChanged(BrowseEntryScriptCommandPropertyName);
            }
        }

        public ICommand BrowseExitScriptCommand
        {
            get { return this.mBrowseExitScriptCommand; }
            set
            {
                if (value == this.mBrowseExitScriptCommand) return;

                this.mBrowseExitScriptCommand = value;
                this.RaisePropertyChanged(BrowseExitScriptCommandPropertyName);
            }
        }

        public ICommand ProcessSaveAsNewCommand
        {
            get { return this.mProcessSaveAsNewCommand; }
            set
            {
                if (value == this.mProcessSaveAsNewCommand) return;

                this.mProcessSaveAsNewCommand = value;
                this.RaisePropertyChanged(ProcessSaveAsNewCommandPropertyName);
            }
        }
    }
}
