namespace System.Text
{
  // Provides a base class for converting a set of characters into a sequence of
  // bytes.
  public abstract class Encoder
  {
    // Constructs a new Encoder. Your subclass's constructor should
    // call this method.
    protected extern Encoder();

    // Converts a buffer of characters into a buffer of bytes, and
    // returns the actual number of characters used and the actual number of bytes
    // generated.  The mechanism for dealing with leftover characters is dependant
    // on the encoding, however generally if flush is set to false, these
    // extra characters will be used in the next call to convert.  Having
    // leftover characters from a call with flush set to true is an error
    // that will cause unexpected behavior.  If this function is passed
    // some invalid sequence of unicode UTF-16 chars, it will
    // succeed without throwing an exception.
    //
    // This method will never generate partial bytes. I.e., if (and only if)
    // it consumes all of the chars, the state of the encoder is such that a flush
    // is possible.
    //
    // The converted chars are placed in the byte array starting at index bytesIndex.
    // bytes.Length-bytesIndex chars will be used.  A maximum of charCount chars
    // will be converted.  Null is a valid value for chars; in this case charCount
    // must be 0.  chars is a 'local' variable of type char*.  ie, chars is
    // 'pinned' when this function is called.
    //
    public virtual extern unsafe void Convert(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] char* chars,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int charCount,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] byte* bytes,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int byteCount,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] bool flush,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] out int charsUsed,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] out int bytesUsed,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] out bool completed);

    // Same as Convert above, but input is an array of characters
    public virtual extern void Convert(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] char[] chars,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int charIndex,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int charCount,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] byte[] bytes,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int byteIndex,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int byteCount,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] bool flush,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] out int charsUsed,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] out int bytesUsed,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] out bool completed);

    // Returns the number of bytes the next call to Convert will
    // produce if presented with the given range of characters and the given
    // value of the flush parameter.  The returned value takes into
    // account the state in which the encoder was left following the last call
    // to convert.  Since all of the chars must be encoded for this call to be
    // properly calculated, chars may not be null.
    //
    // See Defining the Text and Text Encodings for a description
    // of the rules governing the behavior of this method.
    //
    public virtual extern unsafe int GetByteCount(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] char* chars,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int count,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] bool flush);

    /// <summary>
    /// Array form of GetByteCount above, for the chars from index to index+count-1. Like the
    /// pointer form, the count includes any state left from the last call and depends on flush. It
    /// must be overridden, because the pointer form is virtual but has no body. Calling it should
    /// not change the encoder's state, so the same count is returned until Convert, GetBytes or
    /// Reset is called.
    /// </summary>
    public abstract int GetByteCount(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] char[] chars,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int index,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int count,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] bool flush);

    // Encodes the given range of characters into the given byte buffer and
    // returns the number of bytes written.  The flush parameter tells
    // the encoder whether leftover state should be flushed at the end
    // of this call.
    //
    public virtual extern unsafe int GetBytes(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] char* chars,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int charCount,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] byte* bytes,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int byteCount,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] bool flush);

    /// <summary>
    /// Array form of GetBytes above. It writes from byteIndex to the end of bytes, so
    /// bytes.Length-byteIndex is the room there is. Call GetByteCount first with the same chars and
    /// the same flush value to size the buffer. For example, a count of 6 with byteIndex 4 needs
    /// bytes.Length of at least 10. Unlike Convert, there is no byteCount to cap the output, so a
    /// short buffer is not handled by returning fewer bytes.
    /// </summary>
    public abstract int GetBytes(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] char[] chars,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int charIndex,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int charCount,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] byte[] bytes,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int byteIndex,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] bool flush);

    // Allows encoder to be recycled back to its original state.
    //
    public virtual extern void Reset();    
  }
}
