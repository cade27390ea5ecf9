// Namespaces that the using lines name and that hold nothing the built files use.
namespace Games.GlobeDefine { }
namespace Games.MagicBox { }
namespace Module.Log { }
