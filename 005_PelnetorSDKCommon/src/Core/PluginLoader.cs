/*
 * Finds plugin assemblies in the application's base directory and checks every Authenticode
 * signature, ending the process if any fails, then loads them. It then scans each loaded
 * non-dynamic "Pelnetor." assembly for public IRegisterTypes types. A type whose metadata
 * attribute matches both the product module type and the host filter has its register-type
 * attributes added to the service builder, and its RegisterTypes method is called with the
 * builder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// Marks which module types a plugin serves. IsSingleton, true by default, is passed to every
    /// registration made for that plugin.
    /// </summary>
    public class SystemPluginMetaDataAttribute : Attribute
    {
        public SystemModuleType SystemModule { get; }
        public bool IsSingleton { get; }

        public SystemPluginMetaDataAttribute(SystemModuleType systemModule, bool isSingleton = true)
        {
            SystemModule = systemModule;
            IsSingleton = isSingleton;
        }
    }

    /// <summary>
    /// Can appear several times, so one class can be registered under several service types, each
    /// with an optional name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class SystemPluginRegisterTypeAttribute : Attribute
    {
        public Type RegisterType { get; }
        public string Name { get; }

        public SystemPluginRegisterTypeAttribute(Type registerType, string name = null)
        {
            RegisterType = registerType;
            Name = name;
        }
    }

    public class PluginLoader
    {
        private readonly IGalvazaServiceBuilder _serviceCollection;
        private readonly SystemModuleType _productSystemModuleType;

        public PluginLoader(IGalvazaServiceBuilder serviceCollection)
        {
            _serviceCollection = serviceCollection;
            // Any product mode other than Message_Broker maps to MobileServer.
            _productSystemModuleType = ProductAttributesUtility.ProductMode == ProductModes.Message_Broker ?
                                            SystemModuleType.MessageBroker : SystemModuleType.MobileServer;
        }

        /// <summary>
        /// With no filters only *.Plugin.dll files are taken. With filters each pattern is searched
        /// in turn, so a file matched by two patterns is listed twice. An empty list loads nothing,
        /// but the scan still runs.
        /// </summary>
        public void LoadFromDomain(List<string> filters = null, SystemModuleType hostFilter = default)
        {
            //Load plugin assemblies
            var pluginDlLfilePaths = filters == null
                ? Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.Plugin.dll").ToList()
                : new List<string>();
            if (filters != null)
            {
                //load by filter
                foreach (var filter in filters)
                {
                    pluginDlLfilePaths.AddRange(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, filter));
                }
            }

            // Every file is checked before any is loaded, so all bad signatures are printed before
            // the process exits with code 2.
            var allVerfied = true;
            //check all
            foreach (var filePath in pluginDlLfilePaths)
            {
                var passes = AuthenticodeTools.IsTrusted(filePath);
                if (!passes)
                {
                    Console.WriteLine("Digital signature bad [" + filePath + "]");
                }
                allVerfied &= passes;
            }

            if (!allVerfied)
            {
                Console.WriteLine("One or more digital signatures bad, please reinstall.");
                Environment.Exit(2);
            }

            foreach (var filePath in pluginDlLfilePaths)
            {
                Assembly.LoadFrom(filePath);
            }

            // Already loaded "Pelnetor." assemblies are scanned too, not only the plugins. Dynamic
            // ones are skipped because GetExportedTypes throws on them.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName != null && !a.IsDynamic && a.FullName.StartsWith("Pelnetor.")).ToList();

            foreach (var assembly in assemblies)
            {
                // Only public types are seen here, and a match that lacks the metadata attribute
                // is skipped later.
                var pluginTypes = assembly.GetExportedTypes().Where(xt => typeof(IRegisterTypes).IsAssignableFrom(xt)).ToList();
                if (!pluginTypes.Any()) continue;
                RegisterPluginsAndTypes(pluginTypes.ToList(), hostFilter);
            }
        }

        private void RegisterPluginsAndTypes(IList<Type> pluginTypes, SystemModuleType hostFilter)
        {
            if (!pluginTypes.Any()) return;
            foreach (var pluginType in pluginTypes)
            {
                // Inherited metadata counts, while the register-type attributes are read from the
                // class itself only.
                var systemPluginMetaDataAttribute = pluginType.GetCustomAttributes(typeof(SystemPluginMetaDataAttribute), true).OfType<SystemPluginMetaDataAttribute>().FirstOrDefault();
                // For the remaining types, HasFlag with the default hostFilter of zero always
                // passes, so then only the product module type decides.
                if (systemPluginMetaDataAttribute == null)
                    continue;
                //make sure its the correct module configs we are using
                if (!systemPluginMetaDataAttribute.SystemModule.HasFlag(_productSystemModuleType) || !systemPluginMetaDataAttribute.SystemModule.HasFlag(hostFilter)) 
                    continue;

                var pluginTypeAttr = pluginType.GetCustomAttributes(typeof(SystemPluginRegisterTypeAttribute), false).ToList();
                foreach (var attr in pluginTypeAttr.OfType<SystemPluginRegisterTypeAttribute>())
                {
                    _serviceCollection.RegisterType(attr.RegisterType, pluginType, attr.Name, systemPluginMetaDataAttribute.IsSingleton);
                }

                // RegisterTypes is looked up by name among public methods and invoked with a null
                // target and the builder as its one argument, so it has to be static.
                var method = pluginType.GetMethod("RegisterTypes");
                method?.Invoke(null, new object[] { _serviceCollection});
            }
        }
    }
}
