/*
 * Bindable model of a saved viewport arrangement: a name, a layout value, a list of viewport
 * types, an index, create and delete commands, and an editing flag. Each setter stores the value
 * and raises PropertyChanged with the matching name constant only when the value differs. The
 * nested enums ViewportLayout and ViewportType come from ViewportTab through the static using.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using static UiViewModels.ViewportTabs.ViewportTab;

namespace UiViewModels.ViewportTabs
{
    public class ViewportPreset : ViewModelBase
    {
        /// <summary>
        /// These strings must equal the property names exactly, since bindings match on the name
        /// passed to RaisePropertyChanged.
        /// </summary>
        public static readonly string NamePropertyName = "Name";
        public static readonly string CreateViewportFromPresetCommandPropertyName =
            "CreateViewportFromPresetCommand";
        public static readonly string DeletePresetCommandPropertyName = "DeletePresetCommand";
        public static readonly string LayoutPropertyName = "Layout";
        public static readonly string TypesInLayoutPropertyName = "TypesInLayout";
        public static readonly string IndexPropertyName = "Index";
        public static readonly string IsEditingPropertyName = "IsEditing";

        private string mName;
        private ICommand mCreateViewportFromPresetCommand;
        private ICommand mDeletePresetCommand;
        private ViewportLayout mLayout;
        private ObservableCollection<ViewportType> mTypesInLayout;
        private int mIndex;
        private bool mIsEditing;

        /// <summary>
        /// Starts with four Viewport3d entries; Layout keeps its default of 0, which no
        /// ViewportLayout member has, until it is assigned.
        /// </summary>
        public ViewportPreset()
        {
            TypesInLayout = new ObservableCollection<ViewportType>();
            TypesInLayout.Add(ViewportType.Viewport3d);
            TypesInLayout.Add(ViewportType.Viewport3d);
            TypesInLayout.Add(ViewportType.Viewport3d);
            TypesInLayout.Add(ViewportType.Viewport3d);
        }

        public string Name
        {
            get { return mName; }
            set
            {
                if (mName == value) return;

                mName = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public ICommand CreateViewportFromPresetCommand
        {
            get { return mCreateViewportFromPresetCommand; }
            set
            {
                if (value == mCreateViewportFromPresetCommand) return;

                this.mCreateViewportFromPresetCommand = value;
                RaisePropertyChanged(CreateViewportFromPresetCommandPropertyName);
            }
        }

        public ICommand DeletePresetCommand
        {
            get { return mDeletePresetCommand; }
            set
            {
                if (value == mDeletePresetCommand) return;

                this.mDeletePresetCommand = value;
                RaisePropertyChanged(DeletePresetCommandPropertyName);
            }
        }

        public ViewportLayout Layout
        {
            get { return mLayout; }
            set
            {
                if (value == this.mLayout) return; 

                this.mLayout = value;
                RaisePropertyChanged(LayoutPropertyName);
            }
        }

        public ObservableCollection<ViewportType> TypesInLayout
        {
            get { return mTypesInLayout; }
            set
            {
                // Compares references, so swapping in a new collection notifies, while adding to
                // or removing from the current one is reported only by the collection's own
                // CollectionChanged.
                if (value == mTypesInLayout) return; 

                this.mTypesInLayout = value;
                RaisePropertyChanged(TypesInLayoutPropertyName);
            }
        }

        public int Index
        {
            get { return mIndex; }
            set
            {
                // Index is only stored; nothing in this class keeps it in step with the preset's
                // position in any list.
                if (mIndex == value) return;

                mIndex = value; 
                RaisePropertyChanged(IndexPropertyName);
            }
        }

        /// <summary>
        /// DefaultValue is metadata only and does not set the field; IsEditing starts false because
        /// that is the bool default. Viewports overwrites it for every preset it holds.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsEditing
        {
            get { return mIsEditing; }
            set
            {
                if (mIsEditing == value) return;

                mIsEditing = value;
                RaisePropertyChanged(IsEditingPropertyName);
            }
        }
    }
}
