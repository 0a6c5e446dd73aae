namespace System
{
  // An unsigned 8-bit integer.
  public struct Byte
  {
  }
}
