namespace System
{
  // A true or false value.
  public struct Boolean
  {
  }
}
