// TEMPORARY: tolua's attribute until the tolua stand-in lands
namespace LuaInterface
{
    public sealed class NoToLuaAttribute : System.Attribute
    {
    }
}
