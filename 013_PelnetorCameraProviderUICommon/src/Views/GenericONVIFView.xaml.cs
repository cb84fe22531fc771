using System.Windows.Controls;

namespace Pelnetor.CameraProvider.UI.Common.Views;
/// <summary>
/// Interaction logic for GenericONVIFView.xaml
/// </summary>
public partial class GenericONVIFView : UserControl {
    /// <summary>
    /// InitializeComponent must run first so the controls declared in the markup exist before
    /// anything touches them.
    /// </summary>
    public GenericONVIFView() {
        InitializeComponent();
    }
}
