/*
 * Checks what TryAddBarcodeManagement registers. With nothing added first, it registers the
 * default provider, checker and generation processor, with options AllocationThreshold 0.5 and
 * PreAllocation 100. A generation processor the host registered earlier is kept. With a callback,
 * only the values the callback sets take effect.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using TALDAREN.Plugin.BarcodeManagement.Abstractions;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;

namespace Tests;

public class RegistrationTests
{
    [Fact]
    public void Registers_the_defaults_and_default_options()
    {
        var services = new ServiceCollection().TryAddBarcodeManagement().BuildServiceProvider();

        Assert.IsType<DefaultBarcodeProvider>(services.GetRequiredService<IBarcodeProvider>());
        Assert.IsType<DefaultBarcodeAssociationChecker>(services.GetRequiredService<IBarcodeAssociationChecker>());
        Assert.IsType<DefaultGenerationProcessor>(services.GetRequiredService<IGenerationProcessor>());
        var options = services.GetRequiredService<IOptions<TALDARENPluginBarcodeManagementOptions>>().Value;
        Assert.Equal(0.5, options.AllocationThreshold);
        Assert.Equal(100, options.PreAllocation);
    }

    [Fact]
    public void Keeps_the_hosts_processor_and_applies_only_what_the_callback_sets()
    {
        // The host's processor goes in first, so the library's TryAdd leaves it in place.
        var services = new ServiceCollection()
            .AddSingleton<IGenerationProcessor, HostGenerationProcessor>()
            .TryAddBarcodeManagement(options => options.PreAllocation = 7)
            .BuildServiceProvider();

        Assert.IsType<HostGenerationProcessor>(services.GetRequiredService<IGenerationProcessor>());
        var options = services.GetRequiredService<IOptions<TALDARENPluginBarcodeManagementOptions>>().Value;
        Assert.Equal(7, options.PreAllocation);
        // Here the callback sets only PreAllocation, so AllocationThreshold keeps the double
        // default 0 instead of 0.5.
        Assert.Equal(0, options.AllocationThreshold);
    }

    /// <summary>
    /// Derives from the default so it behaves the same. IsType matches the exact type, so it can
    /// still tell the two apart.
    /// </summary>
    private class HostGenerationProcessor : DefaultGenerationProcessor
    {
    }
}
