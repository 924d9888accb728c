/*
 * Supplies the attribute the compiler needs for extension methods such as IsIn and IsValuable.
 */
namespace System.Runtime.CompilerServices
{
    public class ExtensionAttribute : Attribute
    {
    }
}
