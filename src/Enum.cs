namespace System
{
  // The base class of all enums.
  public abstract class Enum : ValueType
  {
  }
}
