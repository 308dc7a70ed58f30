namespace evnerel
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Setters of the affine expressions and ACC names, which the getters of the Task pieces read.
  /// </summary>
  public partial class Task
  {
    /* Puts the coefficient of variable varidx in the F row of affine expression afeidx. */
    public void putafefentry(long afeidx, int varidx, double value)
    {
      handle_res(MSK_XX_putafefentry(native_task, afeidx, varidx, value));
    }

    /* Puts the constant g of affine expression afeidx. */
    public void putafeg(long afeidx, double g)
    {
      handle_res(MSK_XX_putafeg(native_task, afeidx, g));
    }

    /* Puts the barF entry of affine expression afeidx and bar variable barvaridx: the sum of
       termweight[k] times the symmetric matrix termidx[k]. */
    public void putafebarfentry(long afeidx, int barvaridx, long[] termidx, double[] termweight)
    {
      long numterm = System.Math.Max((termidx == null) ? 0 : termidx.Length, (termweight == null) ? 0 : termweight.Length);
      if (termidx != null && termidx.Length != numterm) throw new ArrayLengthException("putafebarfentry", "termidx,termweight");
      if (termweight != null && termweight.Length != numterm) throw new ArrayLengthException("putafebarfentry", "termidx,termweight");
      if (termidx == null) throw new ArrayLengthException("putafebarfentry", "termidx");
      if (termweight == null) throw new ArrayLengthException("putafebarfentry", "termweight");
      handle_res(MSK_XX_putafebarfentry(native_task, afeidx, barvaridx, numterm, termidx, termweight));
    }

    public void putaccname(long accidx, string name)
    {
      byte[] name_utf8 = null; if (name != null) name_utf8 = Utils.String_to_UTF8(name);
      handle_res(MSK_XX_putaccname(native_task, accidx, name_utf8));
    }

    [DllImport(lib)]
    private static extern rescode MSK_XX_putafefentry(
      System.IntPtr task,
      long          afeidx,
      int           varidx,
      double        value);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putafeg(
      System.IntPtr task,
      long          afeidx,
      double        g);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putafebarfentry(
      System.IntPtr task,
      long          afeidx,
      int           barvaridx,
      long          numterm,
      long[]        termidx,
      double[]      termweight);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putaccname(
      System.IntPtr task,
      long          accidx,
      byte[]        name);
  }
}
