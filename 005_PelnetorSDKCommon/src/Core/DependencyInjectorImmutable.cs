/*
 * Collects Autofac and MEF registrations in one ContainerBuilder, builds the container at most
 * once, and then serves lookups from it. The constructor registers the injector itself, the given
 * logger and pub/sub manager, a clock, cryptography, a timer, a performance controller and the
 * calling assembly's MEF parts. LoadPlugins checks Authenticode signatures, adds plugin parts
 * filtered by module type, lets plugin types add registrations, and then calls Build. Every
 * Register method and Build throw ArgumentException once the container exists. Resolve methods
 * return null on a miss and record it by type name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Autofac;
using Autofac.Core;
using Autofac.Integration.Mef;
using Pelnetor.SDK.Common.Core.Performance;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Cryptography.Core;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using ITimer = Pelnetor.SDK.Common.Interfaces.ITimer;

namespace Pelnetor.SDK.Common.Core
{
    public class DependencyInjectorImmutable : IDependencyInjector, IGalvazaContainer, IGalvazaServiceBuilder
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Stays null until Build runs. The Register methods and Build test it to reject late
        /// calls, and a Resolve made before Build hits a null reference.
        /// </summary>
        private IContainer _container;
        private readonly Type _callingType;
        /// <summary>
        /// Maps a service type's short name, without its namespace, to the distinct names under
        /// which lookups of it failed.
        /// </summary>
        private readonly Dictionary<string, List<string>> _resolveFailures;
        private readonly SystemModuleType _productSystemModuleType;
        private readonly ContainerBuilder _builder;

        public  DependencyInjectorImmutable(Type callingType, ILogger logger, IPubSubManager pubSubManager, IPerformanceController performanceController = null)
        {
            _logger = logger;
            _productSystemModuleType = ProductAttributesUtility.ProductMode == ProductModes.SingleComponent ? SystemModuleType.COMMON_SINGLE : SystemModuleType.COMMON;
            _resolveFailures = new Dictionary<string, List<string>>();
            _callingType = callingType;
            _builder = new ContainerBuilder();
            // These registrations let resolved components and MEF parts reach the injector itself
            // through three of its interfaces.
            _builder.RegisterInstance<IGalvazaContainer>(this).Exported(x => x.As<IGalvazaContainer>());
            _builder.RegisterInstance<IGalvazaServiceBuilderBase>(this).Exported(x => x.As<IGalvazaServiceBuilderBase>());
            _builder.RegisterInstance<IDependencyInjector>(this).Exported(x => x.As<IDependencyInjector>());
            _builder.RegisterInstance(logger).Exported(x => x.As<ILogger>());
            _builder.RegisterInstance(pubSubManager).Exported(x => x.As<IPubSubManager>());
            if (performanceController == null)
            {
                _builder.RegisterInstance<IPerformanceController>(new PerformanceController(pubSubManager)).Exported(x => x.As<IPerformanceController>());
            }
            else
            {
                _builder.RegisterInstance<IPerformanceController>(performanceController).Exported(x => x.As<IPerformanceController>());
            }
            _builder.RegisterInstance<IClock>(new GalvazaClock()).Exported(x => x.As<IClock>());
            _builder.RegisterInstance<ISymmetricCryptography>(new AeadCryptography()).Exported(x => x.As<ISymmetricCryptography>());
            _builder.RegisterInstance<IAsymmetricCryptography>(new PublicPrivateKeyCryptography()).Exported(x => x.As<IAsymmetricCryptography>());
            //This type needs to be "strictly" registered due to limitations of the Timer type
            _builder.RegisterType<GalvazaTimer>().As<ITimer>().Exported(x => x.As<ITimer>());
            var catalog = new AssemblyCatalog(_callingType.Assembly);
            _builder.RegisterComposablePartCatalog(catalog);
        }

        /// <summary>
        /// Each call returns a new dictionary, but the lists inside are the same instances the
        /// injector keeps, so editing them changes the recorded failures.
        /// </summary>
        public Dictionary<string, List<string>> ResolveFailures => _resolveFailures.ToDictionary(r => r.Key, r => r.Value);

        public bool LoadPlugins(SystemModuleType moduleType, string pluginSearchPattern = "*Plugin*.dll")
        {
            // Plugins are looked for in the folder that holds the calling type's assembly and are
            // matched by the search pattern, which defaults to *Plugin*.dll.
            var pluginLocation = Path.GetDirectoryName(_callingType.Assembly.Location);
            _logger?.Log($"Plugin Location [{pluginLocation}] for [{_callingType.Assembly.GetName().Name}]", this);
            try
            {
                _logger?.Log("Started checking digital signatures", this);
                // All signature checks are skipped when the calling assembly's full name contains
                // ".Tests".
                if (!_callingType.Assembly.FullName.Contains(".Tests"))
                {
                    // bad holds IsTrusted's result, so false means the calling assembly failed the
                    // check. In that case the process exits with code 2 after a one-second pause.
                    var bad = AuthenticodeTools.IsTrusted(_callingType.Assembly.Location);
                    if (bad == false)
                    {
                        _logger?.Log($"Digital signature bad [{_callingType.Assembly.Location}]", this, LoggingLevel.Error);
                        Thread.Sleep(1000);
                        Environment.Exit(2);
                    }
                    foreach (var filePath in Directory.GetFiles(pluginLocation, pluginSearchPattern))
                    {
                        var pluginBad = AuthenticodeTools.IsTrusted(filePath);
                        if(pluginBad == false)
                        {
                            _logger?.Log($"Digital signature bad [{filePath}]", this, LoggingLevel.Error);
                        }

                        // A failing plugin is logged and the loop goes on. The AND keeps bad true
                        // only if the calling assembly and every matched plugin pass; otherwise
                        // there is a single exit with code 2 after the loop.
                        bad &= pluginBad;

                    }

                    if (!bad)
                    {
                        _logger?.Log("One or more digital signatures bad, please reinstall.", this, LoggingLevel.Error);
                        Environment.Exit(2);
                    }
                }
                _logger?.Log("Finished checking digital signatures", this);
                _logger?.Log("Started Composing Plugins", this);
                // A plugin part is composed only if its metadata has SystemModuleTypeCompatible
                // and that value has both the product's flag and moduleType set. A part without
                // that metadata is dropped.
                _builder.RegisterComposablePartCatalog(new FilteredCatalog(new DirectoryCatalog(pluginLocation, pluginSearchPattern), definition =>
                {
                    return definition.Metadata.ContainsKey("SystemModuleTypeCompatible")
                           && ((SystemModuleType)definition.Metadata["SystemModuleTypeCompatible"]).HasFlag(_productSystemModuleType)
                           && ((SystemModuleType)definition.Metadata["SystemModuleTypeCompatible"]).HasFlag(moduleType);
                }));
                // Plugin RegisterTypes calls must run before Build, because any registration made
                // after it throws.
                RegisterTypesFromPlugins(moduleType);
                _logger?.Log("Finished Composing Plugins", this);
                // Build runs inside the try, so calling LoadPlugins on an injector that is already
                // built returns false instead of throwing.
                Build();
            }
            catch (Exception ex)
            {
                // Any other exception, such as a rethrow from RegisterTypesFromPlugins or a
                // missing plugin folder, returns false without further logging here.
                if (!(ex is ReflectionTypeLoadException reflectionTypeLoadException))
                {
                    return false;
                }
                var loaderExceptions = reflectionTypeLoadException.LoaderExceptions;
                _logger?.Log($"Installation is possibly corrupt, please reinstall. Errors:", this, LoggingLevel.Error);
                foreach (var e in loaderExceptions)
                {
                    _logger?.Log(e.Message, this, LoggingLevel.Error);
                }
                return false;
            }
            return  true;
        }
        private void RegisterTypesFromPlugins(SystemModuleType moduleType)
        {
            try
            {
                // Only assemblies already loaded whose name contains "Pelnetor." are scanned.
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName.Contains("Pelnetor.")))
                {
                    // Exported types assignable to IRegisterTypes are the candidates. Each also
                    // needs a SystemPluginMetaDataAttribute, inherited ones included, whose
                    // SystemModule carries both the product flag and moduleType.
                    foreach (Type t in assembly.GetExportedTypes().Where(xt => typeof(IRegisterTypes).IsAssignableFrom(xt)).Distinct())
                    {
                        var allowedAttribute = t.GetCustomAttributes(typeof(SystemPluginMetaDataAttribute), true).OfType<SystemPluginMetaDataAttribute>().FirstOrDefault();
                        if (allowedAttribute != null &&
                            allowedAttribute.SystemModule.HasFlag(_productSystemModuleType) &&
                            allowedAttribute.SystemModule.HasFlag(moduleType))
                        {
                            // The public method named RegisterTypes is invoked with no target, so
                            // it must be static, and it receives this injector so it can add
                            // registrations. A type without that method is skipped. An exception
                            // thrown inside the method arrives as a TargetInvocationException, and
                            // that wrapper's message is what gets logged.
                            var exceptionMethod = t.GetMethod("RegisterTypes");
                            exceptionMethod?.Invoke(null, new object[] { this });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // One failing RegisterTypes stops the remaining scan; the failure is logged and
                // passed on, so LoadPlugins does not build and returns false.
                _logger?.Log($"Error calling RegisterTypes [{ex.Message}]", this);
                throw;
            }
        }

        /// <summary>
        /// Returns null when T is not registered or cannot be built, after recording the miss.
        /// Build must already have run.
        /// </summary>
        public T Resolve<T>() where T : class
        {
            ResolveWithLogging<T>(out var resolvedObject);
            return resolvedObject;
        }

        public T Resolve<T>(string name) where T : class
        {
            ResolveWithLogging<T>(out var resolvedObject, name);
            return resolvedObject;
        }

        /// <summary>
        /// Resolves the collection service IEnumerable&lt;T&gt;. A miss is recorded under the key
        /// "IEnumerable`1", which every element type shares.
        /// </summary>
        public IEnumerable<T> ResolveAll<T>() where T : class
        {
            ResolveWithLogging<IEnumerable<T>>(out var resolvedObject);
            return resolvedObject;
        }

        /// <summary>
        /// Registration is checked before resolving, so a plain miss is recorded without an
        /// exception. The catches cover a registered T whose own dependencies fail to resolve, and
        /// any other exception type reaches the caller.
        /// </summary>
        private void ResolveWithLogging<T>(out T resolvedObject, string name = null) where T : class
        {
            resolvedObject = null;
            try
            {
                if (name != null)
                {
                    if (_container.IsRegisteredWithKey<T>(name))
                    {
                        resolvedObject = _container.ResolveNamed<T>(name);
                    }
                    else
                    {
                        UpdateResolveFailure<T>(name);
                    }
                }
                else
                {
                    if (_container.IsRegistered<T>())
                    {
                        resolvedObject = _container.Resolve<T>();
                    }
                    else
                    {
                        UpdateResolveFailure<T>();
                    }
                }
            }
#pragma warning disable 168
            catch (Autofac.Core.Registration.ComponentNotRegisteredException ex)
#pragma warning restore 168
            {
                // Here name is passed as given, so an unnamed lookup whose resolution throws is
                // stored as null, while an unregistered one is stored as an empty string.
                UpdateResolveFailure<T>(name);
            }
#pragma warning disable 168
            catch (Autofac.Core.DependencyResolutionException ex)
#pragma warning restore 168
            {
                UpdateResolveFailure<T>(name);
            }
        }

        /// <summary>
        /// Short type names are the key, so two types with the same name in different namespaces
        /// share one entry. Repeated misses for the same name are stored once.
        /// </summary>
        private void UpdateResolveFailure<T>(string name = "")
        {
            var type = typeof(T).Name;
            if (!_resolveFailures.ContainsKey(type))
            {
                _resolveFailures.Add(type, new List<string>());
            }
            if (!_resolveFailures[type].Contains(name))
            {
                _resolveFailures[type].Add(name);
            }
        }

        /// <summary>
        /// IfNotRegistered makes the first registration for TInterface win: after
        /// RegisterType&lt;IFoo, A&gt;() and then RegisterType&lt;IFoo, B&gt;(), resolving IFoo
        /// gives A. This also applies to services the constructor already registered, such as
        /// ILogger and IClock.
        /// </summary>
        public void RegisterType<TInterface, TImplementer>(bool singleInstance = false)
            where TInterface : class
            where TImplementer : class, TInterface
        {
            if (_container != null)
            {
                _logger.Log($"RegisterType, container already built [{typeof(TImplementer)}] as [{typeof(TInterface)}]", this, LoggingLevel.Error);
                throw new ArgumentException($"RegisterType, container already built [{typeof(TImplementer)}] as [{typeof(TInterface)}]");
            }
            if (singleInstance)
            {
                _builder.RegisterType<TImplementer>().As<TInterface>().Exported(x => x.As<TInterface>()).IfNotRegistered(typeof(TInterface)).SingleInstance();
            }
            else
            {
                _builder.RegisterType<TImplementer>().As<TInterface>().Exported(x => x.As<TInterface>()).IfNotRegistered(typeof(TInterface));
            }
        }

        /// <summary>
        /// Registers under the name and as plain TInterface, with no IfNotRegistered check and no
        /// MEF export. A plain lookup of TInterface may therefore get this registration over
        /// earlier ones, since Autofac's default is the last one registered.
        /// </summary>
        public void RegisterType<TInterface, TImplementer>(string name, bool singleInstance = false) where TInterface : class where TImplementer : class, TInterface
        {
            if (_container != null)
            {
                _logger.Log($"RegisterType, container already built [{name}] - [{typeof(TImplementer)}] as [{typeof(TInterface)}]", this, LoggingLevel.Error);
                throw new ArgumentException($"RegisterType, container already built [{name}] - [{typeof(TImplementer)}] as [{typeof(TInterface)}]");
            }
            if (singleInstance)
            {
                _builder.RegisterType<TImplementer>().Named<TInterface>(name).As<TInterface>().SingleInstance();
            }
            else
            {
                _builder.RegisterType<TImplementer>().Named<TInterface>(name).As<TInterface>();
            }
        }

        /// <summary>
        /// The reflection form used by PluginLoader; a name also registers the plain interface.
        /// </summary>
        public void RegisterType(Type tInterface, Type tImplementer, string name = null, bool singleInstance = false)
        {
            if (_container != null)
            {
                _logger.Log($"RegisterType, container already built [{name}] - [{tImplementer}] as [{tInterface}]", this, LoggingLevel.Error);
                throw new ArgumentException($"RegisterType, container already built [{name}] - [{tImplementer}] as [{tInterface}]");
            }
            // Neither IfNotRegistered nor MEF export applies here, so this adds to earlier
            // registrations of tInterface instead of deferring to them.
            var registration = _builder.RegisterType(tImplementer).As(tInterface);
            if (name != null)
            {
                registration.Named(name, tInterface);
            }
            if (singleInstance)
            {
                registration.SingleInstance();
            }
        }

        public void RegisterInstance<TInterface>(TInterface instance) where TInterface : class
        {
            if (_container != null)
            {
                _logger.Log($"RegisterInstance, container already built [{typeof(TInterface)}]", this, LoggingLevel.Error);
                throw new ArgumentException($"RegisterInstance, container already built [{typeof(TInterface)}]");
            }
            // The delegate hands back the same object on every resolve. The service type is
            // TInterface, and it is also exported to MEF as TInterface.
            _builder.Register(context => instance).Exported(x => x.As<TInterface>());          
        }

        public void RegisterInstance<TInterface>(string name, TInterface instance) where TInterface : class
        {
            if (_container != null)
            {
                _logger.Log($"RegisterInstance, container already built [{name}] - [{typeof(TInterface)}]", this, LoggingLevel.Error);
                throw new ArgumentException($"RegisterInstance, container already built [{name}] - [{typeof(TInterface)}]");
            }
            // Only the keyed service is registered, so Resolve<TInterface>(name) finds it but a
            // plain Resolve<TInterface>() does not, unlike the named RegisterType.
            _builder.Register(context => instance).Named<TInterface>(name);
        }

        public IEnumerable<string> GetRegistrations<TInterface>() where TInterface : class
        {
            // Needs a built container. Lists, as strings, the service keys of registrations whose
            // implementation type is assignable to TInterface; unnamed registrations add nothing.
            // After RegisterType<IFoo, A>("a") and RegisterType<IFoo, B>("b") the result is a and
            // b. Because matching is on the implementation type, a named registration of another
            // interface whose class also implements TInterface is listed too.
            return _container.ComponentRegistry.Registrations
                .Where(r => typeof(TInterface).IsAssignableFrom(r.Activator.LimitType))
                .SelectMany(r => r.Services.OfType<KeyedService>().Select(s => s.ServiceKey.ToString()))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// LoadPlugins already calls this, so a caller that used LoadPlugins must not call Build
        /// again.
        /// </summary>
        public void Build()
        {
            if (_container != null)
            {
                _logger.Log("Build, Container already built", this, LoggingLevel.Error);
                throw new ArgumentException("Container already built");
            }
            _container = _builder.Build();
        }
    }
}
