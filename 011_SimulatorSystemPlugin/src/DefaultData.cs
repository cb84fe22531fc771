/*
 * Builds new enabled Area entities for seeding, each with a fresh random Id and one shared fixed
 * ParentId.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;

namespace Simulator.System.Plugin
{
    public static class DefaultData
    {
        private static readonly Guid UniversalParentId = new Guid("{3CD4F0DC-62C0-4F74-BB97-454185607C92}");

        /// <summary>
        /// The area number becomes both UserId and the name suffix; for example, 2 gives UserId 2
        /// and Name "Area 2".
        /// </summary>
        public static Area GenereateArea(int areaNumber, AreaTypes type, DisarmModes disarmMode)
        {
            var newArea = new Area
            {
                Id = Guid.NewGuid(),
                ParentId = UniversalParentId,
                UserId = areaNumber,
                Name = $"Area {areaNumber}",
                Enabled = true,
                Type = type,
                DisarmMode = disarmMode
            };

            return newArea;
        }
    }
}
