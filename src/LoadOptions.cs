/*
 * Declares LoadOptions in the RecNet namespace as an empty struct with no fields.
 */
namespace RecNet;

public struct LoadOptions
{
}
