using System;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

#pragma warning disable 618

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00014 : UpgradeBase
    {
        public Upgrade00014() : base(new Version("4.7.0.2"), new Version(4, 2))
        {
        }

        #region Upgrade methods

        /// <summary>
        /// Deletes one configuration entity by fixed ID; if that entity is absent nothing is
        /// removed.
        /// </summary>
        [UpgradeMethod(EntitiesCollection, 1)]
        private bool DeleteOldMLClassificationConfiguration(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            bool success = this.RunUpgradeCommand(logger, () =>
            {
                dbclient.DeleteDbObjects(MongoDbHelper.GetExpressionAsJsonString<Entity>(e =>
                    e.Id == Guid.Parse("31A5E063-A383-4973-BC72-955EEE80E88B")),
                                         EntitiesCollection);
            }, "DeleteOldMLClassificationConfiguration");

            return success;
        }

        #endregion
    }
}
