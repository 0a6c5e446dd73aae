namespace System
{
  // A signed 32-bit integer.
  public struct Int32
  {
  }
}
