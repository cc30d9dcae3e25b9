// Namespaces that src/ imports but takes nothing from (stand-ins for outside code).
namespace QFramework { }
namespace UnityEngine.SceneManagement { }
namespace ILRuntime.Reflection { }
namespace ILRuntime.CLR.TypeSystem { }
