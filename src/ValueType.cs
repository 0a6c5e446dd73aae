namespace System
{
  // The base class of all value types.
  public abstract class ValueType
  {
  }
}
