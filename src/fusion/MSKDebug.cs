/*
 * Two chained writers: Debug prints scalars, booleans and numeric arrays to the console, and
 * OutputFileStream prints scalars to a text file. Every write method returns its own instance, so
 * calls chain as in Debug.O().P("x=").P(3).Lf(), and a line ends only when Lf is called.
 * OutputFileStream holds one StreamWriter from construction until Close.
 */
namespace evnerel.fusion
{
    public class Debug {
	/// <summary>
	/// Returns a new instance on each call; Debug has no fields, so any instance behaves the same.
	/// </summary>
	public static evnerel.fusion.Debug O() {
	    return new Debug();
	}
	public Debug P(string val) {
	    System.Console.Write("{0}",val);
	    return this;
	}
	public Debug P(int val) {
	    System.Console.Write("{0}",val);
	    return this;
	}
	public Debug P(long val) {
	    System.Console.Write("{0}",val);
	    return this;
	}
	public Debug P(double val) {
	    System.Console.Write("{0}",val);
	    return this;
	}
	public Debug P(bool val) {
	    // Writes lowercase text, unlike default Boolean formatting, which gives True or False.
	    System.Console.Write(val ? "true" : "false");
	    return this;
	}
	public Debug Lf() {
	    System.Console.WriteLine("");
	    return this;
	}
	/// <summary>
	/// A null array prints &lt;null&gt;, an empty one prints [], and {1.5,2} prints [ 1.5,2 ] with
	/// no space after the commas; the int and long overloads follow the same layout.
	/// </summary>
	public Debug P(double [] val) {
	    if (val == null) 
		System.Console.Write("<null>");
	    else if (val.Length > 0) {
		System.Console.Write("[ {0}",val[0]);
		for (int i = 1; i < val.Length; ++i) 
		    System.Console.Write(",{0}",val[i]);
		System.Console.Write(" ]");
	    }
	    else
		System.Console.Write("[]");
	    return this;
	}
	public Debug P(int [] val) {
	    if (val == null) 
		System.Console.Write("<null>");
	    else if (val.Length > 0) {
		System.Console.Write("[ {0}",val[0]);
		for (int i = 1; i < val.Length; ++i) 
		    System.Console.Write(",{0}",val[i]);
		System.Console.Write(" ]");
	    }
	    else
		System.Console.Write("[]");
	    return this;
	}
	public Debug P(long [] val) {
	    if (val == null) 
		System.Console.Write("<null>");
	    else if (val.Length > 0) {
		System.Console.Write("[ {0}",val[0]);
		for (int i = 1; i < val.Length; ++i) 
		    System.Console.Write(",{0}",val[i]);
		System.Console.Write(" ]");
	    }
	    else
		System.Console.Write("[]");
	    return this;
	}
    }

    public class OutputFileStream {
        System.IO.StreamWriter sw;
        public OutputFileStream(string filename) { 
	    // StreamWriter(string) creates the file or overwrites an existing one, and buffered text
	    // reaches the file only once Close is called.
	    sw=new System.IO.StreamWriter(filename); 
	}
	public OutputFileStream Write(string v) { sw.Write("{0}",v); return this; }
	public OutputFileStream Write(int v)    { sw.Write("{0}",v); return this; }
	public OutputFileStream Write(long v)   { sw.Write("{0}",v); return this; }
	public OutputFileStream Write(double v) { sw.Write("{0}",v); return this; }
	public OutputFileStream Lf() { sw.WriteLine(""); return this; }
	public void Close() { sw.Close(); }
    }
}
