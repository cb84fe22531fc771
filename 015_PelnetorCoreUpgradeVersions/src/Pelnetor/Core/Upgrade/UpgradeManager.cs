/*
 * Finds each type in the running assembly that implements IVersionUpgrade and has a public
 * parameterless constructor, creates one instance of each, and runs them in ascending Version
 * order with the logger, database client and language resources injected at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.Core.Upgrade
{
  public class UpgradeManager
  {
    private readonly Pelnetor.SDK.Interfaces.Interfaces.ILogger _logger;
    private readonly IMongoDbClient _dbClient;
    private readonly ILanguageResourceManager _lrm;

    [ImportingConstructor]
    public UpgradeManager(Pelnetor.SDK.Interfaces.Interfaces.ILogger logger,
      IMongoDbClient dbClient, ILanguageResourceManager languageResourceManager)
    {
      _logger = logger;
      _dbClient = dbClient;
      _lrm = languageResourceManager;
    }

    /// <summary>
    /// Attempts to perform all available upgrades
    /// </summary>
    /// <returns> Returns true if all upgrades are successful. </returns>
    public bool Upgrade()
    {
      // GetConstructor(Type.EmptyTypes) looks only for a public parameterless constructor, so
      // types without one are dropped before Activator.CreateInstance is called.
      List<IVersionUpgrade> upgrades = Assembly.GetExecutingAssembly().GetTypes()
        .Where(t => t.GetInterfaces().Contains(typeof(IVersionUpgrade)) && t.GetConstructor(Type.EmptyTypes) != null)
        .Select(t => Activator.CreateInstance(t) as IVersionUpgrade).ToList();

      // All stops at the first upgrade that returns false or finds the database unavailable, so no
      // later version runs after that point; an empty list returns true.
      return upgrades.OrderBy(u => u.Version).All(upgrade =>
        _dbClient.DatabaseAvailability == ConnectionAvailability.Available
        && upgrade.Upgrade(_logger, _dbClient, _lrm));
    }
  }
}
