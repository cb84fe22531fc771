/*
 * Declares MEF exports and plug-in types in this assembly and checks how
 * DependencyInjectorImmutable picks them up. Greeter and Hdr100Settings come in through Export
 * attributes, while SecurityRegistrations adds one type through SystemPluginRegisterType and one
 * through its static RegisterTypes. FailingRegistrations throws from RegisterTypes. The tests
 * expect only plug-ins whose SystemPluginMetaData flags match the requested module to be applied,
 * and the last test expects the signature check to refuse both the test and the library assembly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Tests;

public interface IGreeter { IDependencyInjector Injector { get; } }
public interface IRadarSettings { }
public interface IRegistered { }

[Export(typeof(IGreeter))]
public class Greeter : IGreeter
{
    /// <summary>
    /// The container supplies itself as the IDependencyInjector argument, which the first test
    /// checks with Assert.Same.
    /// </summary>
    [ImportingConstructor]
    public Greeter(IDependencyInjector injector) => Injector = injector;
    public IDependencyInjector Injector { get; }
}

/// <summary>
/// The contract name "HDR100" is the name used by Resolve and GetRegistrations.
/// </summary>
[Export("HDR100", typeof(IRadarSettings))]
public class Hdr100Settings : IRadarSettings { }

public class Registered : IRegistered { }

/// <summary>A plug-in type found by reflection: registers one type by attribute and one in RegisterTypes.</summary>
[SystemPluginMetaData(SystemModuleType.Security | SystemModuleType.MobileServer)]
[SystemPluginRegisterType(typeof(IRadarSettings), "BY-ATTRIBUTE")]
public class SecurityRegistrations : IRegisterTypes, IRadarSettings
{
    /// <summary>
    /// Registered with true, and the first test expects two Resolve calls to return the same
    /// instance.
    /// </summary>
    public static void RegisterTypes(IGalvazaServiceBuilderBase builder) => builder.RegisterType<IRegistered, Registered>(true);
}

/// <summary>A plug-in type whose RegisterTypes fails.</summary>
[SystemPluginMetaData(SystemModuleType.MessageBroker)]
public class FailingRegistrations : IRegisterTypes
{
    public static void RegisterTypes(IGalvazaServiceBuilderBase builder) => throw new InvalidOperationException("registration failed");
}

/// <summary>J1 DI container with MEF composition, J2 reflection plug-in registration, and the signature check they rest on.</summary>
public class CompositionTests
{
    [Fact]
    public void LoadPlugins_ComposesExportsAndPluginRegistrations()
    {
        var di = new DependencyInjectorImmutable(typeof(CompositionTests), new ConsoleLogger(), new PubSubManager());
        Assert.True(di.LoadPlugins(SystemModuleType.Security));

        Assert.Same(di, di.Resolve<IGreeter>().Injector);
        Assert.IsType<Hdr100Settings>(di.Resolve<IRadarSettings>("HDR100"));
        Assert.Contains("HDR100", di.GetRegistrations<IRadarSettings>());
        Assert.Same(di.Resolve<IRegistered>(), di.Resolve<IRegistered>());
        Assert.NotNull(di.Resolve<IPerformanceController>());

        // An unregistered name resolves to null instead of throwing and is recorded in
        // ResolveFailures under the interface name.
        Assert.Null(di.Resolve<IRadarSettings>("HDR200"));
        Assert.Equal(new[] { "HDR200" }, di.ResolveFailures[nameof(IRadarSettings)]);
        // After LoadPlugins, registering the same type again is refused with ArgumentException.
        Assert.Throws<ArgumentException>(() => di.RegisterType<IRegistered, Registered>());
    }

    [Fact]
    public void LoadPlugins_SkipsRegistrationsOfOtherModules()
    {
        var di = new DependencyInjectorImmutable(typeof(CompositionTests), new ConsoleLogger(), new PubSubManager());
        // Simulator matches neither plug-in's flags, so IRegistered stays unregistered, yet
        // LoadPlugins still succeeds.
        Assert.True(di.LoadPlugins(SystemModuleType.Simulator));
        Assert.Null(di.Resolve<IRegistered>());
    }

    [Fact]
    public void LoadPlugins_FailsWhenAPluginRegistrationThrows()
    {
        var di = new DependencyInjectorImmutable(typeof(CompositionTests), new ConsoleLogger(), new PubSubManager());
        // Only FailingRegistrations carries MessageBroker, and its exception turns into a false
        // result, not a thrown one.
        Assert.False(di.LoadPlugins(SystemModuleType.MessageBroker));
    }

    [Fact]
    public void PluginLoader_RegistersAttributeTypesAndRegisterTypes()
    {
        var di = new DependencyInjectorImmutable(typeof(CompositionTests), new ConsoleLogger(), new PubSubManager());
        // PluginLoader is used without LoadPlugins, so Build has to be called explicitly before
        // anything resolves.
        new PluginLoader(di).LoadFromDomain(new List<string>(), SystemModuleType.Security);
        di.Build();

        Assert.IsType<SecurityRegistrations>(di.Resolve<IRadarSettings>("BY-ATTRIBUTE"));
        Assert.NotNull(di.Resolve<IRegistered>());
    }

    [Fact]
    public void SignatureCheck_RefusesAnUnsignedAssembly()
    {
        // IsTrusted must refuse both the test assembly and the library assembly as built here.
        Assert.False(AuthenticodeTools.IsTrusted(typeof(CompositionTests).Assembly.Location));
        Assert.False(AuthenticodeTools.IsTrusted(typeof(DependencyInjectorImmutable).Assembly.Location));
    }
}
