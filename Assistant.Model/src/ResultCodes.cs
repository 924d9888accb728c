/*
 * Result status enum; each member casts to its fixed integer code.
 */
namespace Assistant.Model
{
    public enum ResultCodes
    {
        Successd = 200, Failed = 503, Unknown = 100
    }
}
