/*
 * Bindable entry for one workspace: display name, file path, identifier, active and system flags,
 * entry and exit script settings, a list of subsystem switches, and commands with a parameter.
 * Every setter skips the assignment when the new value counts as equal and otherwise stores it and
 * raises PropertyChanged. The equality test differs by property type, which matters for null and
 * boxed values. Two items are equal when both Identifier and Name match, and collections rely on
 * that when searching or removing.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UiViewModels.Workspaces
{
    public class WorkspaceLoaderItem : ViewModelBase, System.IEquatable<WorkspaceLoaderItem>
    {
        /// <summary>
        /// Each name constant sits beside the field it belongs to and must match the property name
        /// exactly, including IsSystemWorkpace as spelled.
        /// </summary>
        public static readonly string NamePropertyName = "Name";
        private string mName;
        public static readonly string FullPathPropertyName = "FullPath";
        private string mFullPath;
        public static readonly string IdentifierPropertyName = "Identifier";
        private string mIdentifier;
        public static readonly string IsActivePropertyName = "IsActive";
        private bool mIsActive;
        public static readonly string RunScriptPropertyName = "RunScript";
        private bool mRunScript;
        public static readonly string RunScriptPathPropertyName = "RunScriptPath";
        private string mRunScriptPath;
        public static readonly string RunScriptExitPathPropertyName = "RunScriptExitPath";
        private string mRunScriptExitPath;
        public static readonly string SubsystemsPropertyName = "Subsystems";
        public static readonly string CommandPropertyName = "Command";
        public static readonly string CommandParameterPropertyName = "CommandParameter";
        public static readonly string DeleteCommandPropertyName = "DeleteCommand";
        private object mCommandParameter;
        public static readonly string IsSystemWorkpacePropertyName = "IsSystemWorkpace";
        private ICommand mCommand;
        private ObservableCollection<WorkspaceLoaderItemSubsystem> mSubsystems;
        private ICommand mDeleteCommand;
        private bool mIsSystemWorkpace;

        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                // String == compares contents, so setting an equal string from another source
                // raises nothing; null over null is also skipped.
                if (value == this.mName)
                {
                    return;
                }
                this.mName = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public string FullPath
        {
            get
            {
                return this.mFullPath;
            }
            set
            {
                if (value == this.mFullPath)
                {
                    return;
                }
                this.mFullPath = value;
                RaisePropertyChanged(FullPathPropertyName);
            }
        }

        public string Identifier
        {
            get
            {
                return this.mIdentifier;
            }
            set
            {
                if (value == this.mIdentifier)
                {
                    return;
                }
                this.mIdentifier = value;
                RaisePropertyChanged(IdentifierPropertyName);
            }
        }

        public bool IsActive
        {
            get
            {
                return this.mIsActive;
            }
            set
            {
                if (value == this.mIsActive)
                {
                    return;
                }
                this.mIsActive = value;
                RaisePropertyChanged(IsActivePropertyName);
            }
        }

        public bool RunScript
        {
            get
            {
                return this.mRunScript;
            }
            set
            {
                if (this.mRunScript.Equals(value))
                {
                    return;
                }
                this.mRunScript = value;
                RaisePropertyChanged(RunScriptPropertyName);
            }
        }

        public string RunScriptPath
        {
            get
            {
                return this.mRunScriptPath;
            }
            set
            {
                // The early return needs a non-null current value: while the field is null, every
                // assignment, including null again, stores and notifies. Equals on the stored
                // string compares contents ordinally, so assigning "a" over "a" is skipped.
                if (mRunScriptPath != null && this.mRunScriptPath.Equals(value))
                {
                    return;
                }
                this.mRunScriptPath = value;
                RaisePropertyChanged(RunScriptPathPropertyName);
            }
        }

        public string RunScriptExitPath
        {
            get
            {
                return this.mRunScriptExitPath;
            }
            set
            {
                if (mRunScriptExitPath != null && this.mRunScriptExitPath.Equals(value))
                {
                    return;
                }
                this.mRunScriptExitPath = value;
                RaisePropertyChanged(RunScriptExitPathPropertyName);
            }
        }

        public ObservableCollection<WorkspaceLoaderItemSubsystem> Subsystems
        {
            get
            {
                return this.mSubsystems;
            }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference test:
                // assigning the same collection is skipped, a different collection with the same
                // items notifies, and null over null notifies again.
                if (this.mSubsystems != null && this.mSubsystems.Equals(value))
                {
                    return;
                }
                this.mSubsystems = value;
                RaisePropertyChanged(SubsystemsPropertyName);
            }
        }

        public ICommand Command
        {
            get
            {
                return this.mCommand;
            }
            set
            {
                if (value == this.mCommand)
                {
                    return;
                }
                this.mCommand = value;
                RaisePropertyChanged(CommandPropertyName);
            }
        }

        public object CommandParameter
        {
            get
            {
                return this.mCommandParameter;
            }
            set
            {
                // Object == compares references, so a boxed value never matches a separate boxed
                // copy: setting 5 when 5 is stored still notifies. Strings held as object are
                // compared by reference too.
                if (value == this.mCommandParameter)
                {
                    return;
                }
                this.mCommandParameter = value;
                RaisePropertyChanged(CommandParameterPropertyName);
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                return this.mDeleteCommand;
            }
            set
            {
                if (value == this.mDeleteCommand)
                {
                    return;
                }
                this.mDeleteCommand = value;
                RaisePropertyChanged(DeleteCommandPropertyName);
            }
        }

        public bool IsSystemWorkpace
        {
            get
            {
                return this.mIsSystemWorkpace;
            }
            set
            {
                if (value == this.mIsSystemWorkpace)
                {
                    return;
                }
                this.mIsSystemWorkpace = value;
                RaisePropertyChanged(IsSystemWorkpacePropertyName);
            }
        }

        /// <summary>
        /// Only Identifier and Name decide equality; paths, flags, scripts, subsystems and commands
        /// are ignored. ObservableCollection's Contains, IndexOf and Remove use
        /// EqualityComparer&lt;T&gt;.Default, which picks this method, so two separate items with
        /// the same Identifier and Name count as one there, e.g. Remove takes out the first such
        /// item.
        /// </summary>
        public bool Equals(WorkspaceLoaderItem other)
        {
            // Operator == is not overloaded for this class, so this is a plain null reference
            // check.
            if (other == null)
            {
                return false;
            }

            return IdentifierEquals(other) && NameEquals(other);
        }

        private bool IdentifierEquals(WorkspaceLoaderItem item)
        {
            // If either side is null, they are equal only when both are; otherwise string Equals
            // compares the texts ordinally, so differences in case matter.
            if (item.Identifier == null || this.Identifier == null)
                return item.Identifier == this.Identifier;
            return item.Identifier.Equals(this.Identifier);
        }

        private bool NameEquals(WorkspaceLoaderItem item)
        {
            // Same null rule as IdentifierEquals, applied to Name.
            if (item.Name == null || this.Name == null)
                return item.Name == this.Name;
            return item.Name.Equals(this.Name);
        }
    }
}
