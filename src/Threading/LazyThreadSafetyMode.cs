namespace System.Threading
{
  //This is the mode used to make Lazy<T> thread safe.
  public enum LazyThreadSafetyMode
  {
    //Represents a Lazy object that does not have any built in protection mechanism.
    None = 0,
    //Represents a Lazy object that is safe for thread-safe initialization only, no shared general execution state.
    PublicationOnly = 1,
    //Represents a Lazy object that is safe for thread-safe general execution state.
    ExecutionAndPublication = 2
  }
}
