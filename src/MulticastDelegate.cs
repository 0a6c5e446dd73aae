namespace System
{
  using System;
  using System.Reflection.Emit;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.Versioning;
  using System.Security.Permissions;
  using System.Security.Policy;
  
  // This class is the base class for a multicast delegate.  A multicast
  // delegate may hold a collection of delegates that represent a call
  // chain.  When multicast delegates are combined, they form multiple
  // call chains.
  public abstract class MulticastDelegate : Delegate
  {
    /// <summary>
    /// Equality between two delegates, which compares their call chains. This declaration only
    /// gives the operator's shape for the contract tool. The body always returns false, whatever
    /// the arguments, null included.
    /// </summary>
    public static bool operator ==(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] MulticastDelegate d1,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] MulticastDelegate d2) 
                {
                    return false;
                }

    /// <summary>
    /// Declared with == because C# requires the pair. It does not negate ==, so both operators
    /// return false for the same inputs.
    /// </summary>
    public static bool operator !=(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] MulticastDelegate d1,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] MulticastDelegate d2) 
                {
                    return false;
                }

  }  // class MulticastDelegate
}
