/*
 * Moves permission data in the entities collection from role numbers to user-group ids, in three
 * passes run inside one RunUpgradeCommand call. First, user-detail documents have their integer
 * UserRole replaced by a UserGroupId. Second, each PermissionSettings document's UserPermissions
 * entries are copied onto the matching user group's Permissions, and then the settings document is
 * deleted. Third, RuleActionPermission nodes in security rules gain a UserGroupId and lose their
 * Role. GetUserGroupFromRole is the one role-to-group mapping that all three passes share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00012 : UpgradeBase
    {
        public Upgrade00012() : base(new Version("4.7.0.0"), new Version(4, 2))
        {
        }

        #region Upgrade methods

        [UpgradeMethod(EntitiesCollection, 1)]
        private bool FixPermissions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            // All the work runs in this lambda under the label "FixPermissions"; the method simply
            // returns the bool that RunUpgradeCommand gives back.
            bool success = this.RunUpgradeCommand(logger, () =>
            {
                // Update StoredUserDetails collection, changing single UserRole to UserGroup
                foreach (BsonValue item in GetDocumentsFromType(dbclient, EntitiesCollection, StoredUserDetailsType))
                {
                    // AsBsonDocument throws if a returned value is not a document, so only
                    // document values can pass this point.
                    BsonDocument itemBson = item.AsBsonDocument;

                    // Only change data that is currently in the old format
                    if (this.CheckDocumentVersion(itemBson))
                    {
                        // A BSON null id becomes a null Guid, which then falls back to Guid.Empty.
                        Guid userId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                      ?? Guid.Empty;
                        // AsInt32 throws on any non-Int32 UserRole; an Int32 outside the four
                        // mapped roles yields Guid.Empty.
                        Guid userGroup = GetUserGroupFromRole(itemBson.Elements
                                                                      .SingleOrDefault(e => e.Name == "UserRole")
                                                                      .Value.AsInt32);

                        // Removing and then adding leaves UserRole absent and appends UserGroupId
                        // at the end; GuidRepresentation.Standard stores the Guid as binary
                        // subtype 4.
                        itemBson.Remove("UserRole");
                        itemBson.Add(new BsonElement("UserGroupId", new BsonBinaryData(userGroup, GuidRepresentation.Standard)));

                        UpdateDocument(dbclient, itemBson, userId, EntitiesCollection);
                    }
                }

                // Convert each UserPermissions array into a UserGroup, or add the permissions to an existing group. Finally, delete the PermissionSettings configuration
                IEnumerable<BsonValue> permissionSettings = GetDocumentsFromType(dbclient, EntitiesCollection, PermissionSettingsType);
                // The groups are read once into a list, so the lookups below don't query again;
                // groups created inside the loop are not added to this list.
                List<BsonDocument> userGroups = GetDocumentsFromType(dbclient, EntitiesCollection, UserGroupType).OfType<BsonDocument>().ToList();

                foreach (BsonValue item in permissionSettings)
                {
                    BsonDocument itemBson = item.AsBsonDocument;
                    BsonElement userPermissionsBson = itemBson.Elements.SingleOrDefault(element => element.Name == "UserPermissions");

                    // UserPermissions must hold an array of documents, each carrying an Int32
                    // Role.
                    foreach (BsonValue permissions in userPermissionsBson.Value.AsBsonArray)
                    {
                        BsonDocument permissionsBson = permissions.AsBsonDocument;
                        int role = permissionsBson.Elements.SingleOrDefault(e => e.Name == "Role").Value.AsInt32;
                        Guid userGroupId = GetUserGroupFromRole(role);
                        // FirstOrDefault returns null when no existing group's _id equals the
                        // mapped id.
                        BsonDocument userGroupBson = userGroups.FirstOrDefault(g => g.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid == userGroupId);

                        // Workaround: In the case the collection is empty we cannot search based on the configurations above. So we add a new user group manually
                        if (userGroupBson == null)
                        {
                            // Example: a role equal to (int)UserRole.Engineer gives Id
                            // DefaultEngineerGroupId, and its Name is the translation looked up by
                            // the key "Engineer".
                            UserGroup userGroup = new UserGroup
                            {
                                Id = userGroupId, Name = lrm.GetTranslation(((UserRole) role).ToString()), Role = (UserRole) role
                            };
                            userGroupBson = userGroup.ToBsonDocument();
                        }

                        // Role is stripped before embedding, so the group's Permissions holds only
                        // the remaining fields; any earlier Permissions is replaced whole, not
                        // merged.
                        permissionsBson.Remove("Role");
                        userGroupBson.Remove("Permissions");
                        userGroupBson.Add(new BsonElement("Permissions", permissionsBson));

                        // The write uses the mapped group id, not an id read back from
                        // userGroupBson.
                        UpdateDocument(dbclient, userGroupBson, userGroupId, EntitiesCollection);
                    }

                    Guid itemId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                  ?? Guid.Empty;
                    // The settings document is deleted only after all of its permission entries
                    // have been handled; the filter is a LINQ expression serialised to JSON.
                    dbclient.DeleteDbObjects(MongoDbHelper.GetExpressionAsJsonString<Entity>(e => e.Id == itemId),
                                             EntitiesCollection);
                }

                // Update SecurityRuleConfig collection, changing single Role to UserGroup
                foreach (BsonValue item in GetDocumentsFromType(dbclient, EntitiesCollection, SecurityRuleConfigType))
                {
                    BsonDocument itemBson = item.AsBsonDocument;

                    // Only change data that is currently in the old format
                    if (!CheckDocumentVersion(itemBson))
                    {
                        continue;
                    }

                    Guid ruleId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                  ?? Guid.Empty;
                    // Nodes must be an array; nodes of any other type are left as they are.
                    BsonArray nodes = itemBson.Elements.SingleOrDefault(element => element.Name == "Nodes").Value
                        .AsBsonArray;

                    // For each RuleActionPermission in Nodes, change the Role to a UserGroup
                    foreach (BsonDocument node in nodes.Select(n => n.AsBsonDocument).Where(n =>
                        IsDocumentOfType(n, RuleActionPermissionType)))
                    {
                        // permissionBson is the same object held inside node, so removing Role
                        // from it changes itemBson directly.
                        BsonDocument permissionBson = (BsonDocument) node.GetElement("Permission").Value;
                        Guid userGroup = GetUserGroupFromRole(permissionBson.Elements
                                                                      .SingleOrDefault(e => e.Name == "Role")
                                                                      .Value.AsInt32);

                        // UserGroupId goes on the node itself, beside Permission, not inside it.
                        node.Add(new BsonElement("UserGroupId", new BsonBinaryData(userGroup, GuidRepresentation.Standard)));
                        permissionBson.Remove("Role");
                    }

                    // Each rule is written once, after all its nodes have been edited.
                    UpdateDocument(dbclient, itemBson, ruleId, EntitiesCollection);
                }
            }, "FixPermissions");

            return success;
        }

        /// <summary>
        /// Maps the four UserRole values System, User, Engineer and Administrator to their default
        /// group ids; any other number keeps the initial Guid.Empty.
        /// </summary>
        private static Guid GetUserGroupFromRole(int role)
        {
            Guid userGroup = Guid.Empty;

            switch (role)
            {
                case (int) UserRole.System:
                    userGroup = UserGroup.DefaultSystemGroupId;
                    break;
                case (int) UserRole.User:
                    userGroup = UserGroup.DefaultUserGroupId;
                    break;
                case (int) UserRole.Engineer:
                    userGroup = UserGroup.DefaultEngineerGroupId;
                    break;
                case (int) UserRole.Administrator:
                    userGroup = UserGroup.DefaultAdminGroupId;
                    break;
            }

            return userGroup;
        }

        #endregion
    }
}
