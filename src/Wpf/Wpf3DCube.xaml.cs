using System.Windows.Controls;

namespace ZLogMonitor.Gui.Wpf
{
    /// <summary>
    /// Logische Interaktionsfunktionalität für Wpf3dCube.xaml
    /// </summary>
    public partial class Wpf3dCube : UserControl
    {
        /// <summary>
        /// Hosts the cube mesh and the named rotation and translation transforms declared in the
        /// XAML.
        /// </summary>
        public Wpf3dCube()
        {
            InitializeComponent();
        }
    }
}
