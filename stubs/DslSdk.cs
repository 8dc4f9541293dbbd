// Stand-in for the DSL host's SDK: only the members this module uses.
using Microsoft.Extensions.DependencyInjection;

namespace Telbeto.DSL.Sdk
{
    public class DslConfigurationBuilder
    {
        public IServiceCollection Services { get; } = new ServiceCollection();
    }

    public class ModuleCollection : HashSet<Type>
    {
        public static ModuleCollection Instance { get; } = new();

        public void AddIfNotExists<T>() => Add(typeof(T));
    }

    public class InputContext
    {
        public object Input { get; set; }
    }

    public interface IDslContext
    {
        InputContext InputContext { get; set; }
    }

    public class DslContext : IDslContext
    {
        public InputContext InputContext { get; set; }
    }
}

namespace Telbeto.DSL.Sdk.Module
{
    public abstract class ModuleBase;

    public class ModuleNamespaceAttribute(string name) : Attribute;

    public class ModuleFieldAttribute(string name) : Attribute;
}
