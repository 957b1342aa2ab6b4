/*
 * Recent-file list control with two routed commands, Remove item and Open item. Their handlers
 * pass the command parameter on to the start-page view model taken from DataContext. A parameter
 * that is not a CtxFileInfoItem is ignored, so nothing happens for it.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using ZLogMonitor.Gui.Wpf.Context;
using ZLogMonitor.Pref;

namespace ZLogMonitor.Gui.Wpf
{
    public static class WpfFileListViewCommands
    {
        public static readonly RoutedUICommand RemoveFromList = new RoutedUICommand
            ("Remove item", "RemoveFromList", typeof(WpfFileListView));
        public static readonly RoutedUICommand OpenItem = new RoutedUICommand
            ("Open item", "OpenItem", typeof(WpfFileListView));
    }

    /// <summary>
    /// List of PreviousFilesView 
    /// https://stackoverflow.com/questions/1626485/host-wpf-user-control-inside-windows-forms-usercontrol-and-do-validation
    ///
    /// https://wpf-tutorial.com/mvvm-pattern/events-and-commands/
    /// </summary>
    public partial class WpfFileListView : UserControl
    {
        public WpfFileListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is not a CtxWpfStartPage; the command handlers assume it is set.
        /// </summary>
        public CtxWpfStartPage MyContext => DataContext as CtxWpfStartPage;

        private void ExitCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always enabled, whatever the parameter.
            e.CanExecute = true;
        }

        // https://wpf-tutorial.com/mvvm-pattern/events-and-commands/
        private void RemoveFromList_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is CtxFileInfoItem item)
                MyContext.RemoveFromList(item);
        }

        private void OpenItem_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is CtxFileInfoItem item)
                MyContext.OpenItem(item);
        }
    }
}
