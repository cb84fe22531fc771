namespace Pelnetor.SDK.Core.Interfaces
{
    /// <summary>
    /// The view model of an entity being edited in the client shell.
    /// </summary>
    public interface IEntityViewModel
    {
        bool IsNew { get; set; }

        void BeginEdit();

        void Select();
    }
}
