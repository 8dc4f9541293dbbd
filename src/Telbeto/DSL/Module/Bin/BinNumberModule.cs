/*
 * Provides a "country" field under the "bin" namespace, which returns the country code for the
 * card number on the current input and caches lookups per six-digit prefix.
 */
using System.Linq;
using Telbeto.Bin.Abstraction;
using Telbeto.Bin.Client.Abstraction;
using Telbeto.DSL.Module.Bin.Abstraction;
using Telbeto.DSL.Sdk;
using Telbeto.DSL.Sdk.Module;
using Telbeto.System.HybridCache.Abstraction;

namespace Telbeto.DSL.Module.Bin;

[ModuleNamespace("bin")]
public class BinNumberModule : ModuleBase
{
    private readonly IDslContext _context;
    private readonly IBinApiClient _binApiClient;
    private readonly IHybridCache _hybridCache;

    public BinNumberModule(IDslContext context, IBinApiClient binApiClient, IHybridCache hybridCache)
    {
        _context = context;
        _binApiClient = binApiClient;
        _hybridCache = hybridCache;
    }

    [ModuleField("country")]
    public string GetBinNumberCountry()
    {
        // Inputs that carry no card number give an empty string, not an error.
        if (_context.InputContext?.Input is not IBinModuleContext inputContext)
        {
            return string.Empty;
        }
        
        var binNumber = GetBinNumberFromCardNumber(inputContext.BinNumber);
        // The card "4111 1111 1111 1111" gives the key bin_module_411111, so cards with the same
        // prefix share one entry.
        var cacheKey = $"bin_module_{binNumber}";
        
        var binData = _hybridCache.GetOrCreate(cacheKey, () => _binApiClient.GetAsync(binNumber).GetAwaiter().GetResult());
        return binData.Country.Code;
    }
    
    private static string GetBinNumberFromCardNumber(string cardNumber)
    {
        if (string.IsNullOrWhiteSpace(cardNumber))
        {
            return string.Empty;
        }

        // Separators are dropped before the first six digits are taken, and fewer digits give a
        // shorter prefix.
        return new string(cardNumber.Where(char.IsDigit).Take(6).ToArray());
    }
}
