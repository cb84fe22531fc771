// Stand-in for WPF's System.Windows.MessageBoxResult (PresentationFramework), with WPF's values.
namespace System.Windows
{
    public enum MessageBoxResult
    {
        OK = 1,
        Cancel = 2,
        Yes = 6
    }
}
