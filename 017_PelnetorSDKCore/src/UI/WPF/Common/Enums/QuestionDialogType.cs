namespace Pelnetor.SDK.UI.WPF.Common.Enums
{
    /// <summary>
    /// The buttons a question dialog offers.
    /// </summary>
    public enum QuestionDialogType
    {
        YesNo,
        OkCancel
    }
}
