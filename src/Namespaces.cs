// MulticastDelegate.cs names these namespaces in its using directives, but uses no type from
// them. C# accepts a using directive only for a namespace that exists, so each is declared
// here, empty.
namespace System.Reflection.Emit
{
}

namespace System.Runtime.CompilerServices
{
}

namespace System.Runtime.Versioning
{
}

namespace System.Security.Permissions
{
}

namespace System.Security.Policy
{
}
