namespace System
{
  // The return type of a method that returns no value.
  public struct Void
  {
  }
}
