// Namespaces that MapDebug.cs imports but uses nothing from: C# needs a type inside a namespace
// before a using directive may name it.
namespace Spine
{
    internal static class NamespaceMarker
    {
    }
}

namespace Branobex.Entity
{
    internal static class NamespaceMarker
    {
    }
}

namespace Branobex.Skill
{
    internal static class NamespaceMarker
    {
    }
}

namespace Branobex.Effect
{
    internal static class NamespaceMarker
    {
    }
}

namespace Branobex.Scene.Effect
{
    internal static class NamespaceMarker
    {
    }
}
