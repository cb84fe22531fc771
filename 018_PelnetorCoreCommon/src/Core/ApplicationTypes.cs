using System;

namespace Pelnetor.Core.Common.Core
{
    /// <summary>
    /// Ids of the licensable applications.
    /// </summary>
    public static class ApplicationTypes
    {
        public static readonly Guid Cameras = new Guid("{2E8C4B71-9D3A-4F05-B6E2-7A1C5D9F0B38}");

        public static readonly Guid Milestone = new Guid("{9A6D2F40-1B7C-4E83-A5D9-3C0E8F2B7164}");
    }
}
