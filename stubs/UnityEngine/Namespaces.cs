// Namespaces the game's files import and use nothing of (UnityEngine.UI, SimpleJSON): they must exist.
namespace UnityEngine.UI { internal static class Namespace { } }
namespace SimpleJSON { internal static class Namespace { } }
