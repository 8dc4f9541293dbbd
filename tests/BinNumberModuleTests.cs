/*
 * Runs the example host end to end. One test checks that a BIN's country is cached across scopes
 * and that the module is registered. The other checks that non-card input gets an empty country.
 */
using Telbeto.DSL.Module.Bin;
using Telbeto.DSL.Sdk;
using static ExampleHost;

[TestClass]
public class BinNumberModuleTests
{
    [TestMethod]
    public void CountryIsLookedUpOncePerBin()
    {
        var table = Path.GetTempFileName();
        File.WriteAllText(table, "411111,US");
        var services = Build(table);
        Assert.AreEqual("US", Evaluate(services, new CardInput { BinNumber = "4111 1111 1111 1111" }));
        // Both cards share BIN 411111, so still getting US after the rewrite shows the cache
        // answered.
        File.WriteAllText(table, "411111,GB");
        Assert.AreEqual("US", Evaluate(services, new CardInput { BinNumber = "4111-1122-3333-4444" }));
        Assert.Contains(typeof(BinNumberModule), ModuleCollection.Instance);
    }

    [TestMethod]
    public void InputWithoutCardNumberGetsEmptyCountry() => Assert.AreEqual("", Evaluate(Build("none"), "no card"));
}
