/*
 * Declares the input shape that the bin module reads its card number from.
 */
namespace Telbeto.DSL.Module.Bin.Abstraction;

public interface IBinModuleContext
{
    string BinNumber { get; set; }
}
