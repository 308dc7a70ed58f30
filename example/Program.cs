using System;
using evnerel;
using evnerel.fusion;

/* The library's start: an environment whose log stream prints, its introduction and its version;
   then a small task, the analysis of its problem, and a solution put into it and read back; then a
   model with a variable and a parameter, and the frame of one evaluated expression. */
class Program
{
  static void Main()
  {
    using Env env = new Env();
    env.set_Stream(streamtype.log, new StreamPrinter(true));
    env.echointro(1);
    (int major, int minor, int revision) = Env.getversion();
    Console.WriteLine("Version {0}.{1}.{2}", major, minor, revision);

    using Task task = new Task(env);
    task.set_Stream(streamtype.log, new StreamPrinter(true));
    task.appendcons(2);
    task.appendvars(3);
    task.putconbound(0, boundkey.up, 0, 4);
    task.putconbound(1, boundkey.lo, 1, 0);
    task.putaij(0, 0, 1);
    task.putaij(0, 1, 2);
    task.putaij(1, 1, 1);
    task.putaij(1, 2, 3);
    task.putcj(2, 1);
    task.analyzeproblem(streamtype.log);

    // xc here equals A times xx: row 0 gives 3 + 2*1 = 5 and row 1 gives 1 + 3*1 = 4. Its length 2
    // and the length 3 of xx follow the appended constraints and variables.
    task.putsolution(soltype.bas, null, null, null, new[] { 5.0, 4 }, new[] { 3.0, 1, 1 }, null, null, null, null, null, null);
    Console.WriteLine("Primal objective {0}", task.getprimalobj(soltype.bas));
    // Constraint 0 has upper bound 4 against a value of 5, one over; constraint 1 has lower bound
    // 1 against 4.
    Console.WriteLine("Constraint violations {0}", string.Join(" ", task.getpviolcon(soltype.bas, new[] { 0, 1 })));

    using Model M = new Model();
    Variable x = M.Variable(2, 3);
    Parameter p = M.Parameter(2, 3);
    p.SetValue(new double[] { 1, 0, 2, 0, 3, 0 });
    Expression e = new ExprSymmetrize(0, 1, new ExprCrossDot(Matrix.Dense(2, 3, p.GetValue()), x));
    WorkStack rs = new WorkStack(), ws = new WorkStack(), xs = new WorkStack();
    e.Recursive_eval(rs, ws, xs, false);
    rs.Peek_expr();
    // ptr holds Nelem + 1 offsets, while nidxs and cof both hold Nnz entries.
    evnerel.fusion.Debug.O().P(e.ToString()).Lf()
      .P("shape ").P(rs.I32[rs.Shape_base..(rs.Shape_base + rs.Nd)]).P(rs.Hassp ? " sparse" : " dense").Lf()
      .P("ptr   ").P(rs.I32[rs.Ptr_base..(rs.Ptr_base + rs.Nelem + 1)]).Lf()
      .P("nidxs ").P(rs.I64[rs.Nidxs_base..(rs.Nidxs_base + rs.Nnz)]).Lf()
      .P("cof   ").P(rs.F64[rs.Cof_base..(rs.Cof_base + rs.Nnz)]).Lf();
  }
}
