/*
 * Registers the bin module with the DSL, as a scoped service in the container and once in the
 * shared module collection.
 */
using Telbeto.DSL.Module.Bin;
using Telbeto.DSL.Sdk;

namespace Microsoft.Extensions.DependencyInjection;

public static class BinNumberModuleDslConfigurationExtensions
{
    public static DslConfigurationBuilder AddBinNumberModule(this DslConfigurationBuilder builder)
    {
        builder.Services.AddScoped<BinNumberModule>();
        ModuleCollection.Instance.AddIfNotExists<BinNumberModule>();
        return builder;
    }
}
