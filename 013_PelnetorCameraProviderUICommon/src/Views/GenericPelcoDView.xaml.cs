using System.Windows.Controls;

namespace Pelnetor.CameraProvider.UI.Common.Views;
/// <summary>
/// Interaction logic for GenericPelcoDView.xaml
/// </summary>
public partial class GenericPelcoDView : UserControl {
    /// <summary>
    /// Loads the Pelco-D layout from markup; named controls stay null until InitializeComponent
    /// returns.
    /// </summary>
    public GenericPelcoDView() {
        InitializeComponent();
    }
}
