/*
 * Lists five internal conditions, InArray through Value, numbered zero to four.
 */
namespace BELMETO.LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
