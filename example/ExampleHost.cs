// Plays the DSL host: builds the services and prints bin.country for each card number given.
using Microsoft.Extensions.DependencyInjection;
using Telbeto.Bin.Client.Abstraction;
using Telbeto.DSL.Module.Bin;
using Telbeto.DSL.Module.Bin.Abstraction;
using Telbeto.DSL.Sdk;
using Telbeto.System.HybridCache.Abstraction;

public static class ExampleHost
{
    /// <summary>
    /// The context is scoped, so each Evaluate call gets its own input. The table client and the
    /// cache are singletons shared by every evaluation from this provider, so a cached country
    /// outlives the scope that made it.
    /// </summary>
    public static IServiceProvider Build(string table) => new DslConfigurationBuilder().AddBinNumberModule().Services
        .AddScoped<IDslContext, DslContext>()
        .AddSingleton<IBinApiClient>(new TableBinApiClient(table))
        .AddSingleton<IHybridCache, MemoryHybridCache>()
        .BuildServiceProvider();

    public static string Evaluate(IServiceProvider services, object input)
    {
        using var scope = services.CreateScope();
        // The input goes on the scoped context before the module is resolved from the same scope,
        // so GetBinNumberCountry works on this call's input.
        scope.ServiceProvider.GetRequiredService<IDslContext>().InputContext = new() { Input = input };
        return scope.ServiceProvider.GetRequiredService<BinNumberModule>().GetBinNumberCountry();
    }

    public static void Main(string[] args)
    {
        // The first argument is the table file path, and each later argument is a card number that
        // gets one printed line.
        var services = Build(args[0]);
        foreach (var cardNumber in args.Skip(1))
        {
            Console.WriteLine(Evaluate(services, new CardInput { BinNumber = cardNumber }));
        }
    }
}

public class CardInput : IBinModuleContext
{
    public string BinNumber { get; set; }
}
