// Namespaces that the editor's files import and that hold nothing of their own.
namespace Soukey.dao { }
namespace Soukey.Net { }
namespace lordaRen.Model { }
namespace Gecko.Interop { }
