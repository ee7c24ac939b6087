/*
 * Overrides nothing, so every check uses the interface defaults and reports nothing as used.
 */
namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;

public class DefaultBarcodeAssociationChecker : IBarcodeAssociationChecker
{
}
