/*
 * Deletes the Layouts entry from each UserDetails document's Settings subdocument. It saves every
 * user whose Settings is not BSON null.
 */
using MongoDB.Bson;
using System;
using System.Linq;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Core.Resources;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00036 : UpgradeBase
    {
        public Upgrade00036()
            : base(new Version("4.11.0.16"), new Version(4, 2))
        { }

        [UpgradeMethod("Entities")]
        private bool RemoveLayoutDictionary(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var usersDoc = GetDocumentsFromType(dbclient, "Entities", "UserDetails");
                foreach (var userDoc in usersDoc)
                {
                    var user = userDoc.AsBsonDocument;
                    if (CheckDocumentVersion(user))
                    {
                        var id = user.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                        var settingsElement = user.Elements.SingleOrDefault(element => element.Name == "Settings");
                        // A BSON null Settings is skipped. Any other value must be a document for
                        // AsBsonDocument below.
                        if(settingsElement.Value != BsonNull.Value)
                        {
                            var settings = settingsElement.Value.AsBsonDocument;
                            //Remove layouts
                            var layoutsElement = settings.Elements.FirstOrDefault(e => e.Name == "Layouts");
                            // When Layouts is absent, FirstOrDefault over the element list yields
                            // a default BsonElement with a null Name, so this check tests
                            // presence.
                            if(layoutsElement.Name != null)
                            {
                                settings.RemoveElement(layoutsElement);
                            }


                            // Called for every user with a Settings document, whether or not a
                            // Layouts element was found and removed.
                            UpdateDocument(dbclient, user, id, "Entities");
                        }
                    }
                }
            }, $"{nameof(RemoveLayoutDictionary)}");
        }
    }
}
