using System;
using System.ComponentModel.Composition;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Core.Resources;
using UpgradeMode = Pelnetor.SDK.Common.Attributes.UpgradeMode;

namespace Pelnetor.Core.Upgrade.Versions
{
    [Export(typeof(IVersionUpgrade))]
    [UpgradeVersion(4, 2)]
    public class Upgrade00026 : UpgradeBase
    {
        public Upgrade00026() : base( new Version("4.9.0.0"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.DefaultMode, default(ProductModes))]
        bool Dummy(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            // Reports success at once without reading or writing the database, so this step only
            // marks the version.
            return true;
        }
    }
}
