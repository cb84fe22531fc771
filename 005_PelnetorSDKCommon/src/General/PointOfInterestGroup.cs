/*
 * Entity whose constructor sets EntityTypeId to the static EntityType. DefaultId and FolderId are
 * fixed ids for callers, and FolderId holds the same value as PointOfInterest.FolderId.
 */
using System;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Common.General
{
    public class PointOfInterestGroup : EntityUi
    {
        public static Guid EntityType = Guid.Parse("{076C96B8-2E61-4C77-8222-A7C3EE78BA28}");
        public static Guid DefaultId = Guid.Parse("{E071836C-1F0E-4D17-816C-DFEA3BEB5DF2}");
        public static Guid FolderId = Guid.Parse("{5D3F23DB-4DE1-4F6F-B931-898D6998A584}");

        public PointOfInterestGroup()
        {
            EntityTypeId = EntityType;
        }
    }
}
