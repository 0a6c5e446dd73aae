namespace System
{
  // The base class of all custom attributes.
  public abstract class Attribute
  {
  }
}
