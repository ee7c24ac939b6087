/*
 * Checks the unused-by-default association checker and the empty provider that
 * TryAddBarcodeManagement registers, and that a checker the host registers beforehand is kept.
 * Checker answers are (bool, string) tuples, and "unused" means (false, empty string). The second
 * test shows that overriding only the batch method BarcodeVerificationsHasBeenUsedAsync also
 * changes what the single-id BarcodeVerificationHasBeenUsedAsync returns.
 */
using Microsoft.Extensions.DependencyInjection;
using TALDAREN.Plugin.BarcodeManagement.Abstractions;

namespace Tests;

public class AssociationAndProviderTests
{
    [Fact]
    public async Task The_default_checker_reports_every_id_unused()
    {
        var checker = new ServiceCollection().TryAddBarcodeManagement().BuildServiceProvider().GetRequiredService<IBarcodeAssociationChecker>();
        var id = Guid.NewGuid();

        Assert.Equal((false, string.Empty), await checker.BarcodeAnalysisHasBeenUsedAsync(id));
        Assert.Equal((false, string.Empty), await checker.BarcodeGenerationHasBeenUsedAsync(id));
        Assert.Equal((false, string.Empty), await checker.BarcodeVerificationHasBeenUsedAsync(id));
    }

    [Fact]
    public async Task Overriding_only_a_batch_method_changes_the_single_id_answer()
    {
        // The host's checker is registered before TryAddBarcodeManagement, so the library does not
        // replace it.
        var checker = new ServiceCollection().AddSingleton<IBarcodeAssociationChecker, VerificationsInUse>()
            .TryAddBarcodeManagement().BuildServiceProvider().GetRequiredService<IBarcodeAssociationChecker>();

        // The single-id call takes its answer from the overridden batch method, and that method's
        // message for the id comes back unchanged.
        Assert.Equal((true, "in use by order 7"), await checker.BarcodeVerificationHasBeenUsedAsync(Guid.NewGuid()));
    }

    [Fact]
    public async Task The_default_provider_gives_null_lookups_and_empty_lists()
    {
        var provider = new ServiceCollection().TryAddBarcodeManagement().BuildServiceProvider().GetRequiredService<IBarcodeProvider>();

        Assert.Null(await provider.FindBarcodeAnalysisByIdAsync(Guid.NewGuid()));
        Assert.Null(await provider.FindBarcodeGenerationAsync(Guid.NewGuid(), Guid.NewGuid()));
        Assert.Null(await provider.FindBarcodeVerificationByNameAsync("any"));
        // An empty request gives an empty page with TotalCount 0, not null.
        var list = await provider.BarcodeGenerationGetListAsync(new());
        Assert.Empty(list.Items);
        Assert.Equal(0, list.TotalCount);
    }

    /// <summary>
    /// Only the batch method is written here, so the class compiles only because the interface
    /// gives its other members default bodies.
    /// </summary>
    private class VerificationsInUse : IBarcodeAssociationChecker
    {
        public Task<List<(Guid Id, string Msg)>> BarcodeVerificationsHasBeenUsedAsync(IEnumerable<Guid> barcodeVerificationIds) =>
            Task.FromResult(barcodeVerificationIds.Select(id => (id, "in use by order 7")).ToList());
    }
}
