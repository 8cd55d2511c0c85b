// Stand-in of the Unity engine: the namespaces the scripts import but use nothing from.
// A namespace exists for `using` only if it holds a type, hence one internal placeholder each.

namespace UnityEngine.SceneManagement { internal static class Placeholder { } }

namespace UnityEngine.Networking { internal static class Placeholder { } }

namespace UnityEngine.UI { internal static class Placeholder { } }
