/*
 * Code-behind for the start page's buttons and links. Open and remove act on the view model's
 * current selection and do nothing when there is none. The other two handlers start external
 * processes.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZLogMonitor.Gui.Wpf.Context;
using ZLogMonitor.Pref;

namespace ZLogMonitor.Gui.Wpf
{
    /// <summary>
    /// Logic of WpfStartPage.xaml
    /// </summary>
    public partial class WpfStartPage : UserControl
    {
        public WpfStartPage()
        {
            InitializeComponent();
        }

        public CtxWpfStartPage MyContext => DataContext as CtxWpfStartPage;

        private void OpenItem_Click(object sender, RoutedEventArgs e)
        {
            if (MyContext.SelectedItem != null) 
                MyContext.OpenItem(MyContext.SelectedItem);
        }

        private void RemoveItem_Click(object sender, RoutedEventArgs e)
        {
            if (MyContext.SelectedItem != null) 
                MyContext.RemoveFromList(MyContext.SelectedItem);
        }

        private void Btn_OpenExplorer_Click(object sender, RoutedEventArgs e)
        {
            // The /select switch opens the folder with the file highlighted, and the quotes keep a
            // path with spaces as one argument. Disposing releases only the Process object;
            // Explorer keeps running.
            if (MyContext.SelectedItem != null)
                using (Process.Start("explorer.exe", $"/select,\"{MyContext.SelectedItem.FileFullPath}\""))
                {
                }
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // The link's URI is passed to Process.Start, and the returned handle is released at
            // once.
            if (e.Source is Hyperlink link)
                using (Process.Start(link.NavigateUri.ToString()))
                {
                }
        }
    }
}
