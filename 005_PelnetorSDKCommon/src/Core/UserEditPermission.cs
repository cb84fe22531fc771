/*
 * Holds edit flags in a chain: update counts only with read, and create and delete only with
 * update. The chain is checked on both get and set.
 */
namespace Pelnetor.SDK.Common.Core
{
    public class UserEditPermission
    {
        private bool _canCreate;
        private bool _canDelete;
        private bool _canUpdate;

        public bool CanCreate
        {
            get => CanUpdate && _canCreate;
            // Set CanRead before CanUpdate, and CanUpdate before this; otherwise a true value is
            // stored as false.
            set => _canCreate = value && CanUpdate;
        }
        public bool CanRead { get; set; }
        public bool CanUpdate
        {
            get => CanRead && _canUpdate;
            set => _canUpdate = value && CanRead;
        }
        public bool CanDelete
        {
            get => CanUpdate && _canDelete;
            set => _canDelete = value && CanUpdate;
        }
    }
}
