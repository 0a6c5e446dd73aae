namespace System
{
  // The root of the type hierarchy. Every class in this library derives from it.
  public class Object
  {
  }
}
