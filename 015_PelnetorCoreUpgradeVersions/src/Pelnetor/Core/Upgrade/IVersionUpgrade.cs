/*
 * Declares a database upgrade step that reports its target version and runs against a database,
 * returning success.
 */
using System;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade
{
    public interface IVersionUpgrade
    {
        Version Version { get; }

        bool Upgrade(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm = null);
    }
}
