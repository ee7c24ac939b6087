/*
 * Registers the three default services and the barcode options in a dependency injection
 * container. TryAdd keeps any implementation registered earlier, so a host replaces a default by
 * registering its own first. Without a delegate the options get 100 preallocated and a 0.5
 * threshold. With a delegate, only that delegate runs, as a post-configure step, and those values
 * are not set.
 */
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using System;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions;

public static class TALDARENPluginBarcodeManagementExtensions
{
    /// <summary>
    /// 加载条码管理
    /// </summary>
    /// <param name="services"></param>
    /// <param name="configureOptions"></param>
    /// <returns></returns>
    public static IServiceCollection TryAddBarcodeManagement(
            this IServiceCollection services,
            Action<TALDARENPluginBarcodeManagementOptions>? configureOptions = null
        )
    {
        // Singletons: the container shares one instance of each service.
        services.TryAddSingleton<IBarcodeProvider, DefaultBarcodeProvider>();
        services.TryAddSingleton<IBarcodeAssociationChecker, DefaultBarcodeAssociationChecker>();
        services.TryAddSingleton<IGenerationProcessor, DefaultGenerationProcessor>();
        if (configureOptions is null)
        {
            services.AddOptions()
                .Configure<TALDARENPluginBarcodeManagementOptions>(options =>
                {
                    options.AllocationThreshold = 0.5;
                    options.PreAllocation = 100;
                });
        }
        else
        {
            // PostConfigure runs after all Configure calls, so this delegate can override options
            // set anywhere else.
            services.AddOptions()
                .PostConfigure(configureOptions);
        }
        return services;
    }
}
