/*
 * Layer entity created with the layer entity type id, a new Guid, the name New Layer and
 * IsInteractive set to true; ToString returns its Name.
 */
using System;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Common.Core
{
    public class UiLayer : Entity
    {
        public static Guid EntityType = new Guid("{445273B2-D6AE-4D51-BC32-D5521EE102F8}");
        public static Guid DefaultId = new Guid("{48B288DF-1764-43D3-B6BE-5A0EAFBB1A9B}");
        public static Guid FolderId = new Guid("{9BE93216-1996-4E19-A483-E4EA042538C4}");

        public bool IsInteractive { get; set; }

        public UiLayer()
        {
            EntityTypeId = EntityType;
            Id = Guid.NewGuid();
            Name = "New Layer";
            IsInteractive = true;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
