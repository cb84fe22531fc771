using System;

// Pelnetor API Using Directives
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    using MongoDB.Bson;

    public class Upgrade00009 : UpgradeBase
    {
        public Upgrade00009() : base(new Version("4.1.0.9"), new Version(4,0))
        {
        }
    }
}
