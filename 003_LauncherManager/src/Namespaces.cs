// Namespaces that files import (`using`) but from which no type is used in this code; declared so the imports resolve.
namespace LauncherManager.Extensions { }
namespace LauncherManager.Values { }
namespace LauncherManager.Network { }
namespace LauncherManager.Framework { }
