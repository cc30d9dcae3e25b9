// Namespaces that src/ imports but takes nothing from (stand-ins for outside code); a namespace
// is seen by another assembly only through a type in it.
namespace QFramework { internal sealed class NamespaceMarker { } }
namespace UnityEngine.SceneManagement { internal sealed class NamespaceMarker { } }
