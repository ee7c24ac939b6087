/*
 * Declares no members; it only gives the module a named type.
 */
namespace TALDAREN.Plugin.BarcodeManagement.Abstractions;

public class TALDARENPluginBarcodeManagementAbstractionsModule
{
}
