// Stand-in for the hybrid cache: keeps the first result made for each key, in process.
using System.Collections.Concurrent;

namespace Telbeto.System.HybridCache.Abstraction;

public interface IHybridCache
{
    T GetOrCreate<T>(string key, Func<T> factory);
}

public class MemoryHybridCache : IHybridCache
{
    private readonly ConcurrentDictionary<string, object> _entries = new();

    public T GetOrCreate<T>(string key, Func<T> factory) => (T)_entries.GetOrAdd(key, _ => factory());
}
