/*
 * Adds an AllowRelayToggle flag to the Permissions of UserGroup entities that lack it, sets its
 * value from the group's role, and writes back only the groups it changed.
 */
using MongoDB.Bson;
using System;
using System.Linq;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00035 : UpgradeBase
    {
        public Upgrade00035()
            : base(new Version("4.11.0.15"), new Version(4, 2))
        { }

        //Add allowRelayToggle to any user group that does not have it
        [UpgradeMethod("Entities")]
        private bool FixPermisions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var usersDoc = GetDocumentsFromType(dbclient, "Entities", "UserGroup");
                foreach (var userDoc in usersDoc)
                {
                    var user = userDoc.AsBsonDocument;
                    if (CheckDocumentVersion(user))
                    {
                        var id = user.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                        // Role must be a 32-bit integer and Permissions a document. If either is
                        // missing, the access throws before any change is made.
                        var role = (UserRole)user.Elements.SingleOrDefault(element => element.Name == "Role").Value.AsInt32;
                        var permissions = user.Elements.SingleOrDefault(element => element.Name == "Permissions").Value.AsBsonDocument;

                        //Only add the permission when it is not already there, whatever its value
                        if (!permissions.Elements.Any(e => e.Name == "AllowRelayToggle"))
                        {

                            // The flag is true only for the MCC role. For example, a group with
                            // any other role gets AllowRelayToggle false.
                            var allowRelayToggle = new BsonElement("AllowRelayToggle", (role == UserRole.MCC));
                            permissions.Add(allowRelayToggle);

                            // UpdateDocument runs inside the if, so groups that already hold the
                            // flag are not written again.
                            UpdateDocument(dbclient, user, id, "Entities");
                        }

                    }
                }
            }, $"{nameof(FixPermisions)}");
        }
    }
}
