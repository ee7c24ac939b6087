/*
 * Overrides nothing, so every lookup and function returns the interface's null, empty or default
 * result.
 */
namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;

public class DefaultBarcodeProvider : IBarcodeProvider
{
}
