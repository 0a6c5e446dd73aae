namespace System
{
  // The base class of all delegates. MulticastDelegate derives from it.
  public abstract class Delegate
  {
  }
}
