// Namespaces that the engine's files import and that hold nothing of their own.
namespace SoukeyControl { }
namespace SoukeyBll { }
namespace Soukey { }
namespace lordaRen.Effect { }
