/*
 * Shared INotifyPropertyChanged base; RaisePropertyChanged hands the given name to PropertyChanged
 * subscribers through DelegateCaller.Call.
 */
using CSharpUtilities;
using System.ComponentModel;

namespace UiViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {

        public void RaisePropertyChanged(string propertyName)
        {
            DelegateCaller.Call(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
