// Stand-in for the Mono namespace of Unity's runtime: a script names it in a using directive and uses nothing from it.
namespace Mono
{
    internal static class Namespace { }
}
