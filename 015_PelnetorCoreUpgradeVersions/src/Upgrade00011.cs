namespace Pelnetor.Core.Upgrade.Versions
{
	using System;
	using System.Linq;
	using MongoDB.Bson;

	// Pelnetor API Using Directives
	using Pelnetor.SDK.Data.MongoDb.Interfaces;
	using Pelnetor.SDK.Interfaces.Attributes;
	using Pelnetor.SDK.Interfaces.Interfaces;
	using Pelnetor.SDK.Core.Resources;

	public class Upgrade00011 : UpgradeBase
    {
        /// <summary>
        /// Role codes compared against each entry's Role integer; only these two values receive new
        /// flags.
        /// </summary>
        private const int LiveOperatorRole = 1;
        private const int LiveAdministratorRole = 2;

        public Upgrade00011() : base(new Version("4.6.0.0"), new Version(4,2))
        {
        }

        [UpgradeMethod("Entities", 1u, ProductModes.AutoDetect)]
        private bool FixPermissions(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(dbclient, "Entities", "PermissionSettings"))
                    {
                        var document = bson.AsBsonDocument;
                        if (!CheckDocumentVersion(document))
                        {
                            continue;
                        }

                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                           ?? Guid.Empty;
                        var userPermissions = document.Elements.SingleOrDefault(element => element.Name == "UserPermissions")
                            .Value.AsBsonArray;
                        foreach (BsonValue value in userPermissions)
                        {
                            // e is the entry's Role code, read once and used for all four flags
                            // below.
                            var e = value.AsBsonDocument.Elements
                                .SingleOrDefault(element => element.Name == "Role").Value.AsInt32;
                            // All over the elements is true only when no element has this name, so
                            // an existing AllowUserToEditSettings is kept whatever its value, and
                            // nothing is added.
                            if (value.AsBsonDocument.Elements.All(element => element.Name != "AllowUserToEditSettings"))
                            {
                                // Both roles get true for editing settings and for manual camera
                                // moves; any other role gets neither field.
                                if (e == LiveOperatorRole ||
                                    e == LiveAdministratorRole)
                                {
                                    value.AsBsonDocument.Add(new BsonElement("AllowUserToEditSettings", new BsonBoolean(true)));
                                }
                            }

                            if (value.AsBsonDocument.Elements.All(element => element.Name != "AllowManualCameraMove"))
                            {
                                if (e == LiveOperatorRole ||
                                    e == LiveAdministratorRole)
                                {
                                    value.AsBsonDocument.Add(new BsonElement("AllowManualCameraMove", new BsonBoolean(true)));
                                }
                            }

                            if (value.AsBsonDocument.Elements.All(element => element.Name != "AllowSystemProfileChange"))
                            {
                                // For the profile-change and breach-line flags the roles differ:
                                // LiveOperatorRole gets false and LiveAdministratorRole gets true.
                                // Example: Role 1 ends with AllowUserToEditSettings true,
                                // AllowManualCameraMove true, AllowSystemProfileChange false and
                                // AllowBreachLineArmDisarm false.
                                switch (e)
                                {
                                    case LiveOperatorRole:
                                    {
                                        var item =
                                            new BsonElement("AllowSystemProfileChange", new BsonBoolean(false));
                                        value.AsBsonDocument.Add(item);
                                        break;
                                    }
                                    case LiveAdministratorRole:
                                    {
                                        var item =
                                            new BsonElement("AllowSystemProfileChange", new BsonBoolean(true));
                                        value.AsBsonDocument.Add(item);
                                        break;
                                    }
                                }
                            }

                            if (value.AsBsonDocument.Elements.All(element => element.Name != "AllowBreachLineArmDisarm"))
                            {
                                switch (e)
                                {
                                    case LiveOperatorRole:
                                    {
                                        var item = new BsonElement("AllowBreachLineArmDisarm", new BsonBoolean(false));
                                        value.AsBsonDocument.Add(item);
                                        break;
                                    }
                                    case LiveAdministratorRole:
                                    {
                                        var item = new BsonElement("AllowBreachLineArmDisarm", new BsonBoolean(true));
                                        value.AsBsonDocument.Add(item);
                                        break;
                                    }
                                }
                            }
                            
                        }


                        // The document is written back even when no entry gained a field.
                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixPermissions");
        }

    }
}
