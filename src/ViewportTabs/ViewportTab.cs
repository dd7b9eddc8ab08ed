/*
 * Bindable state of one viewport tab: name, view index, layout, contained viewport types, commands
 * and several display flags. Setters skip unchanged values and otherwise raise PropertyChanged
 * with the matching name constant. Two setters do more: changing IsActive clears IsHighlight, and
 * changing IsEditingProperties asks the owning Viewports to recompute whether any tab's settings
 * panel is open. ViewportPreset also uses the nested enums.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UiViewModels.ViewportTabs
{
    public class ViewportTab : ViewModelBase
    {
        public static readonly string NamePropertyName = "Name";
        public static readonly string ViewIndexPropertyName = "ViewIndex";
        public static readonly string TypesInLayoutPropertyName = "TypesInLayout";
        public static readonly string CurrentLayoutPropertyName = "CurrentLayout";
        public static readonly string CommandPropertyName = "Command";
        public static readonly string DeleteCommandPropertyName = "DeleteCommand";
        public static readonly string CreatePresetCommandPropertyName = "CreatePresetCommand";
        public static readonly string IsActivePropertyName = "IsActive";
        public static readonly string IsHighlightPropertyName = "IsHighlight";
        public static readonly string IsLockedPropertyName = "IsLocked";

        /// <summary>
        /// A single static instance serves every tab; this works because the command finds its tab
        /// through the DataContext of the mouse event's source, not through a stored reference.
        /// </summary>
        private static ICommand sShowPopupCommand = new ShowEditingPopupCommand();

        public static readonly string IsEditingPropertiesName = "IsEditingProperties";

        // 3D Viewports.
        public enum ViewportLayout
        {
            /// <summary>
            /// Each value is a small number plus a second number shifted left four bits; the low
            /// four bits equal the digit in the member's name, e.g. VP_LAYOUT_3VL is 3 + (3
            /// &lt;&lt; 4) = 51 and 51 &amp; 15 gives 3. The shifted numbers repeat across members
            /// (3 &lt;&lt; 4 is in both VP_LAYOUT_2HT and VP_LAYOUT_3VL), so only the whole value
            /// identifies a layout.
            /// </summary>
            VP_LAYOUT_1 = 1,
            VP_LAYOUT_2V = 2 + (1 << 4),
            VP_LAYOUT_2H = 2 + (2 << 4),
            VP_LAYOUT_2HT = 2 + (3 << 4),
            VP_LAYOUT_2HB = 2 + (4 << 4),
            VP_LAYOUT_3VL = 3 + (3 << 4),
            VP_LAYOUT_3VR = 3 + (4 << 4),
            VP_LAYOUT_3HT = 3 + (5 << 4),
            VP_LAYOUT_3HB = 3 + (6 << 4),
            VP_LAYOUT_4 = 4 + (7 << 4),
            VP_LAYOUT_4VL = 4 + (8 << 4),
            VP_LAYOUT_4VR = 4 + (9 << 4),
            VP_LAYOUT_4HT = 4 + (10 << 4),
            VP_LAYOUT_4HB = 4 + (11 << 4),
            VP_LAYOUT_1C = 1 + (12 << 4)
        }

        // The types of viewports that can be contained within a layout.
        public enum ViewportType
        {
            /// <summary>
            /// No explicit values, so Viewport3d is 0, which is also the value of any unset
            /// ViewportType.
            /// </summary>
            Viewport3d,
            ExtendedViewport
        }

        public enum ViewportTabStatus
        {
            /// <summary>
            /// NoStatus is 0, so a new tab starts with it.
            /// </summary>
            NoStatus = 0,

            PresetIsCreated = 1,

            PresetIsNotCreated = 2
        }

        private string mName;
        private int mViewIndex;
        private ObservableCollection<ViewportType> mTypesInLayout;
        private ViewportLayout mCurrentLayout;
        private ICommand mCommand;
        private ICommand mDeleteCommand;
        private ICommand mCreatePresetCommand;
        private bool mIsActive;
        private bool mIsHighlight;
        private bool mIsLocked;
        private bool mIsEditingProperties;

        public string Name
        {
            get { return mName; }
            set
            {
                if (value == mName) return;

                this.mName = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public int ViewIndex
        {
            get { return mViewIndex; }
            set
            {
                if (value == mViewIndex) return;

                this.mViewIndex = value;
                RaisePropertyChanged(ViewIndexPropertyName);
            }
        }

        /// <summary>
        /// Reference comparison: replacing the collection notifies, but changing its items does not
        /// raise TypesInLayout.
        /// </summary>
        public ObservableCollection<ViewportType> TypesInLayout
        {
            get { return mTypesInLayout; }
            set
            {
                if (value == mTypesInLayout) return;

                this.mTypesInLayout = value;
                RaisePropertyChanged(TypesInLayoutPropertyName);
            }
        }

        public ViewportLayout CurrentLayout
        {
            get { return mCurrentLayout; }
            set
            {
                if (mCurrentLayout == value) return;

                mCurrentLayout = value;
                RaisePropertyChanged(CurrentLayoutPropertyName);
            }
        }

        public ICommand Command
        {
            get { return mCommand; }
            set
            {
                if (value == this.mCommand) return;

                this.mCommand = value;
                RaisePropertyChanged(CommandPropertyName);
            }
        }

        public ICommand DeleteCommand
        {
            get { return mDeleteCommand; }
            set
            {
                if (value == this.mDeleteCommand) return;

                this.mDeleteCommand = value;
                RaisePropertyChanged(DeleteCommandPropertyName);
            }
        }

        public ICommand CreatePresetCommand
        {
            get { return this.mCreatePresetCommand; }
            set
            {
                if (value == this.mCreatePresetCommand) return;

                this.mCreatePresetCommand = value; 
                RaisePropertyChanged(CreatePresetCommandPropertyName);
            }
        }

        public bool IsActive
        {
            get { return mIsActive; }
            set
            {
                if (value == mIsActive) return;

                mIsActive = value;
                // Any change of IsActive, on or off, clears IsHighlight, and that notification
                // goes out before IsActive's own.
                IsHighlight = false;

                RaisePropertyChanged(IsActivePropertyName);
            }
        }

        public bool IsHighlight
        {
            get { return mIsHighlight; }
            set
            {
                if (mIsHighlight != value)
                {
                    mIsHighlight = value;
                    RaisePropertyChanged(IsHighlightPropertyName);
                }
            }
        }

        public bool IsLocked
        {
            get { return mIsLocked; }
            set
            {
                if (value == mIsLocked) return;

                mIsLocked = value;
                RaisePropertyChanged(IsLockedPropertyName);
            }
        }

        public bool IsEditingProperties
        {
            get { return mIsEditingProperties; }
            set
            {
                if (value == mIsEditingProperties) return;

                mIsEditingProperties = value;
                // Notifies first, then lets the owner recount; with OwningViewportsViewModel
                // unset, the owner's IsTabSettingsPanelOpen is not updated. The owner scans its
                // own Views, so this tab counts only if it is in that collection.
                RaisePropertyChanged(IsEditingPropertiesName);

                if (OwningViewportsViewModel != null)
                {
                    OwningViewportsViewModel.CheckForOpenTabSettingsPanels();
                }
            }
        }

        /// <summary>
        /// Read-only and the same object for all tabs, so it raises no change notification.
        /// </summary>
        public ICommand ShowEditingPopupCommand
        {
            get { return sShowPopupCommand; }
        }

        /// <summary>
        /// Not assigned within this class; whoever builds the tab must set it for
        /// IsEditingProperties changes to reach the owner.
        /// </summary>
        public Viewports OwningViewportsViewModel { get; set; }

        public static readonly string StatusName = "Status";

        private ViewportTabStatus mStatus;
        public ViewportTabStatus Status
        {
            get { return mStatus; }
            set
            {
                if (value == mStatus) return;

                this.mStatus = value;
                this.RaisePropertyChanged(StatusName);
            }
        }
    }
}
