// Stand-in for the Autofac.Mef package, which NuGet here does not serve: the members that 005
// DependencyInjectorImmutable calls, bridging MEF (System.ComponentModel.Composition) and Autofac
// both ways. Exported(x => x.As<T>()) offers an Autofac component to MEF parts under T's contract;
// RegisterComposablePartCatalog makes each export of each catalog part an Autofac component: a
// TypedService when the contract is the export type's identity, else a KeyedService(contract name,
// export type). A part is created on first resolve with its imports (constructor ones too) filled
// from the container; a Shared part (or one with no policy) is one instance for all its exports.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using Autofac.Builder;
using Autofac.Core;

namespace Autofac.Integration.Mef
{
    /// <summary>Collects the contracts under which one Autofac component is offered to MEF.</summary>
    public class ExportConfigurationBuilder
    {
        internal List<ExportDefinition> Exports { get; } = new List<ExportDefinition>();

        public ExportConfigurationBuilder As<TContract>()
        {
            var metadata = new Dictionary<string, object>
            {
                [CompositionConstants.ExportTypeIdentityMetadataName] = AttributedModelServices.GetTypeIdentity(typeof(TContract))
            };
            Exports.Add(new ExportDefinition(AttributedModelServices.GetContractName(typeof(TContract)), metadata));
            return this;
        }
    }

    public static class RegistrationExtensions
    {
        // Registration metadata key holding the MEF export definitions a component satisfies.
        private const string ExportsKey = "Autofac.Integration.Mef.Exports";

        public static IRegistrationBuilder<TLimit, TActivatorData, TRegistrationStyle> Exported<TLimit, TActivatorData, TRegistrationStyle>(
            this IRegistrationBuilder<TLimit, TActivatorData, TRegistrationStyle> registration, Action<ExportConfigurationBuilder> configuration)
        {
            var exports = new ExportConfigurationBuilder();
            configuration(exports);
            var metadata = registration.RegistrationData.Metadata;
            var all = metadata.TryGetValue(ExportsKey, out var existing) ? ((IEnumerable<ExportDefinition>)existing).ToList() : new List<ExportDefinition>();
            all.AddRange(exports.Exports);
            metadata[ExportsKey] = all;
            return registration;
        }

        public static void RegisterComposablePartCatalog(this ContainerBuilder builder, ComposablePartCatalog catalog)
        {
            foreach (var part in catalog.Parts.ToList())
                RegisterPart(builder, part);
        }

        private static void RegisterPart(ContainerBuilder builder, ComposablePartDefinition part)
        {
            var partType = PartType(part);
            var policy = part.Metadata.TryGetValue(CompositionConstants.PartCreationPolicyMetadataName, out var p) ? (CreationPolicy)p : CreationPolicy.Any;

            // The part itself, keyed by its definition; its exports below all come from it.
            var partRegistration = builder.Register((c, _) => CreatePart(c, part)).Keyed<ComposablePart>(part);
            if (policy != CreationPolicy.NonShared)
                partRegistration.SingleInstance();

            foreach (var export in part.ExportDefinitions)
            {
                var identity = export.Metadata.TryGetValue(CompositionConstants.ExportTypeIdentityMetadataName, out var id) ? id as string : null;
                var exportType = FindType(partType, identity);
                Service service = exportType != null && export.ContractName == identity
                    ? new TypedService(exportType)
                    : new KeyedService(export.ContractName, exportType ?? typeof(object));
                var limitType = exportType == null ? typeof(object) : partType != null && exportType.IsAssignableFrom(partType) ? partType : exportType;

                var registration = RegistrationBuilder
                    .ForDelegate(limitType, (c, _) => c.ResolveKeyed<ComposablePart>(part).GetExportedValue(export))
                    .As(service)
                    .ExternallyOwned(); // the part owns and disposes the value
                registration.RegistrationData.Metadata[ExportsKey] = new List<ExportDefinition> { export };
                builder.RegisterComponent(RegistrationBuilder.CreateRegistration(registration));
            }
        }

        private static ComposablePart CreatePart(IComponentContext context, ComposablePartDefinition definition)
        {
            var scope = context.Resolve<ILifetimeScope>();
            var part = definition.CreatePart();
            foreach (var import in definition.ImportDefinitions)
                part.SetImport(import, ExportsFor(scope, import));
            part.Activate();
            return part;
        }

        /// <summary>Every exported component whose export definition the import accepts.</summary>
        private static List<Export> ExportsFor(ILifetimeScope scope, ImportDefinition import)
        {
            var exports = new List<Export>();
            foreach (var registration in scope.ComponentRegistry.Registrations)
            {
                if (!registration.Metadata.TryGetValue(ExportsKey, out var definitions))
                    continue;
                foreach (var definition in ((IEnumerable<ExportDefinition>)definitions).Where(import.IsConstraintSatisfiedBy))
                    exports.Add(new Export(definition, () => Resolve(scope, registration)));
            }
            if ((import.Cardinality == ImportCardinality.ExactlyOne && exports.Count != 1) ||
                (import.Cardinality == ImportCardinality.ZeroOrOne && exports.Count > 1))
            {
                throw new ImportCardinalityMismatchException(
                    $"Import '{import.ContractName}' needs {import.Cardinality} export(s), the container has {exports.Count}.");
            }
            return exports;
        }

        private static object Resolve(ILifetimeScope scope, IComponentRegistration registration)
        {
            var service = registration.Services.First();
            var serviceRegistration = scope.ComponentRegistry.ServiceRegistrationsFor(service).First(r => r.Registration == registration);
            return scope.ResolveComponent(new ResolveRequest(service, serviceRegistration, Enumerable.Empty<Parameter>(), null));
        }

        private static Type PartType(ComposablePartDefinition part)
        {
            try
            {
                return ReflectionModelServices.GetPartType(part).Value;
            }
            catch (ArgumentException)
            {
                return null; // not an attributed (reflection) part
            }
        }

        /// <summary>The part's own type, a base or an interface of it whose MEF identity matches.</summary>
        private static Type FindType(Type partType, string identity)
        {
            if (partType == null || identity == null)
                return null;
            for (var t = partType; t != null; t = t.BaseType)
            {
                if (AttributedModelServices.GetTypeIdentity(t) == identity)
                    return t;
            }
            return partType.GetInterfaces().FirstOrDefault(i => AttributedModelServices.GetTypeIdentity(i) == identity);
        }
    }
}
