namespace evnerel
{
  using System;
  using System.Text;

  /// <summary>
  /// Strings cross to native code as zero-terminated UTF-8.
  /// </summary>
  public static class Utils
  {
    /* Encodes s as UTF-8 followed by a zero byte. */
    public static byte[] String_to_UTF8(string s)
    {
      byte[] res = new byte[Encoding.UTF8.GetByteCount(s) + 1];
      Encoding.UTF8.GetBytes(s, 0, s.Length, res, 0);
      return res;
    }

    /* Decodes the bytes before the first zero byte, or all of them when there is none. */
    public static string UTF8_to_String(byte[] b)
    {
      int n = Array.IndexOf(b, (byte)0);
      return Encoding.UTF8.GetString(b, 0, n < 0 ? b.Length : n);
    }

    /* Decodes a zero-terminated UTF-8 string from native memory. */
    public static unsafe string UTF8_to_String(byte* p)
    {
      return p == null ? null : System.Runtime.InteropServices.Marshal.PtrToStringUTF8((IntPtr)p);
    }
  }
}
