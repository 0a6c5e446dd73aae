namespace System.Runtime.InteropServices
{
  // The native types that MarshalAsAttribute can name. Only Error is declared here.
  public enum UnmanagedType
  {
    // An HRESULT. Metadata records it as native type 0x2D.
    Error = 45
  }
}
