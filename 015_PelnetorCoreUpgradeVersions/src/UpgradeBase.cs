/*
 * Base for versioned database upgrades, which finds its upgrade methods by reflection, grouped per
 * collection and ordered. At construction, each non-public instance method marked with
 * UpgradeMethodAttribute whose product mode fits the running product is bound to this instance as
 * a delegate. Upgrade then visits each collection whose stored version is below Version, runs that
 * collection's delegates in order, and records the new version only when they all succeed. The
 * protected helpers let those methods filter documents by discriminator, check and stamp
 * per-document versions, and turn exceptions into false results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using MongoDB.Bson;
using Pelnetor.Core.Common.Core;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public abstract class UpgradeBase : IVersionUpgrade
    {
        protected const string EntitiesCollection = MongoDbEntityClient.EntitiesCollection;
        protected const string StoredUserDetailsType = "StoredUserDetails";
        protected const string PermissionSettingsType = "PermissionSettings";
        protected const string UserGroupType = "UserGroup";
        protected const string SecurityRuleConfigType = "SecurityRuleConfig";
        protected const string RuleActionPermissionType = "RuleActionPermission";
        protected const string TagConfigType = "TagConfig";

        private readonly Version _featureCompatabilityVersion;
        /// <summary>
        /// Keyed by attribute Collection; each list keeps the Order sorting applied in the
        /// constructor.
        /// </summary>
        private readonly Dictionary<string, List<Func<ILogger, IMongoDbClient, ILanguageResourceManager, bool>>> _upgradeMethods;

        protected UpgradeBase(Version version, Version featureCompatabilityVersion)
        {
            Version = version;
            _featureCompatabilityVersion = featureCompatabilityVersion;
            _upgradeMethods = new Dictionary<string, List<Func<ILogger, IMongoDbClient, ILanguageResourceManager, bool>>>();

            // GetType() returns the runtime subclass, so the upgrade methods declared on the
            // concrete upgrade are the ones found.
            var upgradeMethods = GetType()
                .GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(x => x.GetCustomAttributes(typeof(UpgradeMethodAttribute), false).Length > 0)
                .ToList()
                .OrderBy(m => (m.GetCustomAttribute(typeof(UpgradeMethodAttribute), false) as UpgradeMethodAttribute)?.Collection)
                .ThenBy(m => (m.GetCustomAttribute(typeof(UpgradeMethodAttribute), false) as UpgradeMethodAttribute)?.Order);

            foreach (var method in upgradeMethods)
            {
                var attributeType = typeof(UpgradeMethodAttribute);
                var attribute = method.GetCustomAttribute(attributeType, false) as UpgradeMethodAttribute;

                // A method marked ProductModes.None runs in every product mode; any other mode
                // must equal the current one.
                if (attribute == null || (attribute.ProductMode != ProductModes.None &&
                                          attribute.ProductMode != ProductAttributesUtility.ProductMode)) continue;

                if (!_upgradeMethods.ContainsKey(attribute.Collection))
                    _upgradeMethods.Add(attribute.Collection, new List<Func<ILogger, IMongoDbClient, ILanguageResourceManager, bool>>());

                // CreateDelegate throws here if a marked method does not match the Func signature,
                // so a bad signature stops construction.
                _upgradeMethods[attribute.Collection].Add((Func<ILogger, IMongoDbClient, ILanguageResourceManager, bool>)Delegate.CreateDelegate(typeof(Func<ILogger, IMongoDbClient, ILanguageResourceManager, bool>), this, method));
            }
        }

        public Version Version { get; }

        public bool Upgrade(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm = null)
        {
            var result = true;

            // Loop through each collection that requires an update - Some collections may not need this update so exclude them
            foreach (var kvPair in _upgradeMethods)
            {
                // Get the version of the collection - if >= upgrade version, ignore
                if (GetCollectionVersion(dbclient, kvPair.Key).Version >= Version) continue;

                logger.Log($"Applying upgrade to [{kvPair.Key}] version [{Version}].", this);

                // Set the feature compatibility version as required by the upgrade
                dbclient.SetFeatureCompabilityVersion(_featureCompatabilityVersion);

                // Run the series of upgrade methods for this collection
                result = kvPair.Value.Aggregate(result, (current, func) => current & func(logger, dbclient, lrm));

                if (!result)
                {
                    logger.Log($"Upgrade to [{kvPair.Key}] version [{Version}] failed.", this, LoggingLevel.Critical);
                    // The collection version stays unchanged, so the next Upgrade call tries this
                    // collection again.
                    continue;
                }

                UpdateCollectionVersion(dbclient, kvPair.Key);
            }

            return result;
        }

        // Start by using the polymorphic tree structure of the collection to identify related documents
        // You can optionally supply a type name to further filter the collection - typename should exactly equal the classname of a polymorphic document
        protected static IEnumerable<BsonValue> GetDocumentsFromType(IMongoDbClient dbClient, string collectionName, string typeName = "")
        {
            // Each element value of the returned document is read as an array and flattened, and
            // each value is read as a document when filtering. The _t discriminator matches when
            // it is a string equal to typeName or an array containing it. Without a typeName,
            // every value passes.
            return dbClient
                .GetDbObjectsAsBson<BsonDocument>(u => true, collectionName)
                .Elements.Select(e => e.Value).Select(e => e.AsBsonArray).SelectMany(a => a.Values)
                .Where(v => typeName == "" || v.AsBsonDocument.Elements.Any(e => e.Name == "_t" && ((e.Value.IsString && e.Value.AsString == typeName) || (e.Value.IsBsonArray && e.Value.AsBsonArray.Contains(typeName)))));
        }

        protected bool CheckDocumentVersion(BsonDocument document) => (new Version(document.Elements.SingleOrDefault(e => e.Name == "DocumentVersion").Value?.AsString ?? "0.0.0.0") < Version);

        protected void UpdateDocument(IMongoDbClient dbclient, BsonDocument entity, Guid entityId, string collectionName)
        {
            // Removing first keeps a single DocumentVersion element, since CheckDocumentVersion's
            // SingleOrDefault throws on duplicates.
            entity.Remove("DocumentVersion");
            var documentVersion = new BsonElement("DocumentVersion", new BsonString(Version.ToString()));
            entity.Add(documentVersion);
            dbclient.UpdateDbObject(entity, entityId, collectionName);
        }

        /// <summary>
        /// CallerMemberName fills in the calling upgrade method's name, so the log shows which step
        /// failed.
        /// </summary>
        protected bool RunUpgradeCommand(ILogger logger, Action upgradeMethod, [CallerMemberName] string upgradeMethodName = null)
        {
            try
            {
                upgradeMethod();
            }
            catch (Exception ex)
            {
                logger.Log($"Core - Failed executing [{upgradeMethodName}] Version [{Version}] - Exception [{ex.Message}]", this, LoggingLevel.Critical);
                return false;
            }

            return true;
        }

        /// <summary>
        /// If no marker document with DefaultId exists, a new CollectionVersion is used for the
        /// comparison.
        /// </summary>
        private static CollectionVersion GetCollectionVersion(IMongoDbClient dbClient, string collectionName) =>
            dbClient.GetDbObjects<CollectionVersion>(t => t.Id == CollectionVersion.DefaultId, collectionName).FirstOrDefault() ?? new CollectionVersion();

        private void UpdateCollectionVersion(IMongoDbClient dbClient, string collectionName) =>
            dbClient.UpdateDbObject(new CollectionVersion { Version = Version }, collectionName);

        /// <summary>
        /// GetElement throws when _t is missing. An array _t needs an exact entry, but a string _t
        /// matches by substring, so "Group" matches "UserGroup".
        /// </summary>
        protected static bool IsDocumentOfType(BsonDocument document, string typeName) => document.GetElement("_t").Value.IsBsonArray
            ? document.GetElement("_t").Value.AsBsonArray.Contains(new BsonString(typeName))
            : document.GetElement("_t").Value.AsString.Contains(typeName);
    }
}
