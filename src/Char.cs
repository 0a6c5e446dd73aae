namespace System
{
  // A UTF-16 code unit.
  public struct Char
  {
  }
}
