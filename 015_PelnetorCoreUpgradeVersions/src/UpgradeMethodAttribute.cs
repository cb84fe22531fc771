using System;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.Core.Upgrade.Versions
{
    /// <summary>
    /// Marks a method as one upgrade step for a single collection; AllowMultiple is false, so a
    /// method declares exactly one collection, order and product mode.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false)]
    public class UpgradeMethodAttribute : Attribute
    {
        /// <summary>
        /// Specifies the name of the collection in the Pelnetor core database used during the execution of an upgrade method. 
        /// <para>E.g. "Entities", "Sightings", etc.</para>
        /// </summary>
        public string Collection { get; }
        /// <summary>
        /// Specifies the order of the upgrade method within the upgrade method library.
        /// </summary>
        public uint Order { get; }

        /// <summary>
        /// Specifies the product mode in which core should be running for the upgrade method to execute.
        /// Defaults to ProductModes.None (every mode) if not specified.
        /// </summary>
        public ProductModes ProductMode { get; }

        /// <summary>
        /// Order is unsigned, so an upgrade step can never declare a negative position.
        /// </summary>
        public UpgradeMethodAttribute(string collection, uint order = 1, ProductModes productMode = ProductModes.None)
        {
            Collection = collection;
            Order = order;
            ProductMode = productMode;
        }
    }
}
