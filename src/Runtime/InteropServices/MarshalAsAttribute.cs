namespace System.Runtime.InteropServices
{
  // Tells how a parameter is marshalled to native code. The compiler does not keep it as a
  // custom attribute but records its native type in the parameter's marshalling descriptor.
  public sealed class MarshalAsAttribute : Attribute
  {
    public MarshalAsAttribute(UnmanagedType unmanagedType)
    {
    }
  }
}
