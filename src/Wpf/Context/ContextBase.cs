/*
 * Base for view models: OnPropertyChanged raises PropertyChanged, and CallerMemberName fills in
 * the calling property's name when no name is passed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZLogMonitor.Gui.Wpf.Context
{
    public class ContextBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
