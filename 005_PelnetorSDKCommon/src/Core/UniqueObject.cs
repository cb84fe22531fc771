/*
 * Base type that gives each instance a new Guid Id; the public setter can replace it.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class UniqueObject : IUniqueObject
    {
        public Guid Id { get; set; }

        protected UniqueObject()
        {
            Id = Guid.NewGuid();
        }
    }
}
