/*
 * One named on/off option with a description, raising PropertyChanged on each real change of its
 * three properties; equality compares Name and Value only.
 */
namespace UiViewModels.Workspaces
{
    public class WorkspaceLoaderItemSubsystem : ViewModelBase, System.IEquatable<WorkspaceLoaderItemSubsystem>
    {
        public static readonly string NamePropertyName = "Name";
        private string mName;
        public static readonly string DescriptionPropertyName = "Description";
        private string mDescription;
        public static readonly string ValuePropertyName = "Value";
        private bool mValue;

        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                // String == compares contents, so reassigning the same text raises nothing.
                if (value == this.mName)
                {
                    return;
                }
                this.mName = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public string Description
        {
            get
            {
                return this.mDescription;
            }
            set
            {
                if (value == this.mDescription)
                {
                    return;
                }
                this.mDescription = value;
                RaisePropertyChanged(DescriptionPropertyName);
            }
        }

        public bool Value
        {
            get
            {
                return this.mValue;
            }
            set
            {
                if (value == this.mValue)
                {
                    return;
                }
                this.mValue = value;
                RaisePropertyChanged(ValuePropertyName);
            }
        }

        public bool Equals(WorkspaceLoaderItemSubsystem other)
        {
            // WorkspaceLoaderItem.Subsystems compares collections by reference, so this Equals
            // plays no part in that setter.
            if (other == null)
            {
                return false;
            }

            // Description is ignored and the fields are read directly, so "A" with true equals "A"
            // with true whatever the descriptions say; string == handles null names, and two null
            // names count as equal.
            return mName == other.mName && mValue == other.mValue;
        }
    }
}
