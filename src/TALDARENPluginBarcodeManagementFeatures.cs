/*
 * Holds the string names for the barcode management group and its enable switch, both built from
 * one prefix.
 */
namespace TALDAREN.Plugin.BarcodeManagement.Abstractions;

public class TALDARENPluginBarcodeManagementFeatures
{
    private const string Prefix = "LMES";

    /// <summary>
    /// 权限
    /// </summary>
    public const string GroupName = Prefix + ".BarcodeManagement";

    /// <summary>
    /// 扩展点
    /// </summary>
    public const string Enable = Prefix + ".BarcodeManagement.Enable";
}
