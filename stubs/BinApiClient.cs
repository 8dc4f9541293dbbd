// Stand-in for the BIN lookup service: finds each BIN in a table of "bin,country" lines.
using Telbeto.Bin.Abstraction;

namespace Telbeto.Bin.Abstraction
{
    public record Country(string Code);

    public record BinData(Country Country);
}

namespace Telbeto.Bin.Client.Abstraction
{
    public interface IBinApiClient
    {
        Task<BinData> GetAsync(string binNumber);
    }

    public class TableBinApiClient(string table) : IBinApiClient
    {
        public Task<BinData> GetAsync(string binNumber) => Task.FromResult(new BinData(new Country(
            File.ReadLines(table).Select(line => line.Split(',')).First(row => row[0] == binNumber)[1])));
    }
}
