/*
 * Builds a small linear task, stores one fixed basic solution in it and checks what the Task
 * derives from that solution. The checks cover statuses, slices and single-item puts, objective
 * values, norms, reduced costs, and violations of constraints, variables, barvars, cones, ACCs and
 * DJCs. They also cover the solution-info summaries, problem type, the analysis report and a
 * refused batch optimize. Small, Solved, SolvedWithBarvar and SolvedWithAffine build on one
 * another, and each expected number is worked out by hand from their data.
 */
using System;
using evnerel;
using Xunit;

namespace evnerel.Tests
{
  public class SolutionTests
  {
    /* Two constraints, x0 + 2x1 <= 4 and 0.5 <= x1 - x2 <= 1, three variables (fixed at zero by the
       stand-in), objective 0.5 + x0 - x1 + 2x2; and a solution for it. */
    static Task Small()
    {
      Task t = new Task();
      t.appendcons(2);
      t.appendvars(3);
      t.putaij(0, 0, 1); t.putaij(0, 1, 2); t.putaij(1, 1, 1); t.putaij(1, 2, -1);
      t.putclist(new[] { 0, 1, 2 }, new[] { 1.0, -1, 2 });
      t.putcfix(0.5);
      // An up bound: only the finite upper value 4 counts.
      t.putconbound(0, boundkey.up, double.NegativeInfinity, 4);
      t.putconbound(1, boundkey.ra, 0.5, 1);
      return t;
    }

    /// <summary>
    /// Status keys, one per constraint and one per variable.
    /// </summary>
    static readonly stakey[] skc = { stakey.upr, stakey.bas }, skx = { stakey.fix, stakey.fix, stakey.low };
    /// <summary>
    /// Constraint levels, variable values, y, the bound duals and snx for cone members, in the
    /// order putsolution takes them.
    /// </summary>
    static readonly double[] xc = { 5, 0.75 }, xx = { 1, 2, 3 }, y = { -1, 2 }, slc = { 0.25, 2 }, suc = { 1, 0 },
      slx = { 2, 0, 4 }, sux = { 0, 1, 0 }, snx = { 0, 0, 0.5 };

    static Task Solved()
    {
      Task t = Small();
      // Null for the cone status keys; they read back as an empty array.
      t.putsolution(soltype.bas, skc, skx, null, xc, xx, y, slc, suc, slx, sux, snx);
      return t;
    }

    [Fact]
    public void PutSolutionReadsBackWithUnknownStatuses()
    {
      using Task t = Solved();
      var (pro, sol, rskc, rskx, rskn, rxc, rxx, ry, rslc, rsuc, rslx, rsux, rsnx) = t.getsolution(soltype.bas);
      // putsolution takes no statuses, so both read back as unknown.
      Assert.Equal((prosta.unknown, solsta.unknown), (pro, sol));
      Assert.Equal(new[] { skc, skx, new stakey[0] }, new[] { rskc, rskx, rskn });
      Assert.Equal(new[] { xc, xx, y, slc, suc, slx, sux, snx }, new[] { rxc, rxx, ry, rslc, rsuc, rslx, rsux, rsnx });
      Assert.Equal(prosta.unknown, t.getprosta(soltype.bas));
      Assert.Equal(solsta.unknown, t.getsolsta(soltype.bas));
    }

    [Fact]
    public void ItemPutsAndSlicesWriteOnlyTheirEntries()
    {
      using Task t = Small();
      t.putskc(soltype.itr, skc); t.putskx(soltype.itr, skx);
      t.putslc(soltype.itr, slc); t.putsuc(soltype.itr, suc);
      t.putslx(soltype.itr, slx); t.putsux(soltype.itr, sux); t.putsnx(soltype.itr, snx);
      // Slices cover [first, last), so this writes only constraint 1's key.
      t.putskcslice(soltype.itr, 1, 2, new[] { stakey.low });
      t.putskxslice(soltype.itr, 0, 2, new[] { stakey.upr, stakey.bas });
      t.putslcslice(soltype.itr, 0, 1, new[] { 7.0 });
      t.putsucslice(soltype.itr, 1, 2, new[] { 8.0 });
      t.putslxslice(soltype.itr, 2, 3, new[] { 9.0 });
      t.putsnxslice(soltype.itr, 0, 2, new[] { 1.0, 2 });
      // Sets constraint 0's key to fix, its level to 6, slc to 5 and suc to 4, overwriting the 7
      // the slice put into slc0.
      t.putconsolutioni(0, soltype.itr, stakey.fix, 6, 5, 4);
      // Sets y1 to 3; y0 and xc1 were never put and read 0.
      t.putsolutionyi(1, soltype.itr, 3);
      Assert.Equal(new[] { stakey.fix, stakey.low }, t.getskc(soltype.itr));
      Assert.Equal(new[] { stakey.upr, stakey.bas, stakey.low }, t.getskx(soltype.itr));
      Assert.Equal(new[] { 5.0, 2 }, t.getslc(soltype.itr));
      Assert.Equal(new[] { 2.0, 0, 9 }, t.getslx(soltype.itr));
      Assert.Equal(new[] { 1.0, 2, 0.5 }, t.getsnx(soltype.itr));
      Assert.Equal(new[] { stakey.low }, t.getskcslice(soltype.itr, 1, 2));
      Assert.Equal(new[] { stakey.bas, stakey.low }, t.getskxslice(soltype.itr, 1, 3));
      Assert.Equal(new[] { 2.0 }, t.getslcslice(soltype.itr, 1, 2));
      Assert.Equal(new[] { 0.0, 9 }, t.getslxslice(soltype.itr, 1, 3));
      Assert.Equal(new[] { 2.0 }, t.getsnxslice(soltype.itr, 1, 2));
      var s = t.getsolution(soltype.itr);
      // Items 6, 8, 10 and 12 are xc, y, suc and sux; suc is 4 from putconsolutioni and 8 from its
      // slice.
      Assert.Equal(new[] { new[] { 6.0, 0 }, new[] { 0.0, 3 }, new[] { 4.0, 8 }, sux }, new[] { s.Item6, s.Item8, s.Item10, s.Item12 });
      // A slice past the third variable is an Error; a null array is an ArrayLengthException.
      Assert.Throws<Error>(() => t.putslxslice(soltype.itr, 2, 4, new[] { 1.0, 2 }));
      Assert.Throws<ArrayLengthException>(() => t.putskcslice(soltype.itr, 0, 2, null));
    }

    [Fact]
    public void NeverPutSolutionIsAnError()
    {
      using Task t = Solved();
      // Only the basic solution was put, so reading the interior one gives err_undef_solution.
      Error e = Assert.Throws<Error>(() => t.getskc(soltype.itr));
      Assert.Equal(rescode.err_undef_solution, e.Code);
    }

    /* Solved() with one 2 x 2 barvar, X = [[1, 2], [2, 1]] (eigenvalues -1 and 3) and
       S = [[1, 0], [0, -3]]. */
    static Task SolvedWithBarvar()
    {
      Task t = Solved();
      t.appendbarvars(new[] { 2 });
      // Each barvar value is the packed lower triangle by columns: 1, 2, 1 are X00, X10 and X11.
      t.putbarxj(soltype.bas, 0, new[] { 1.0, 2, 1 });
      t.putbarsj(soltype.bas, 0, new[] { 1.0, 0, -3 });
      return t;
    }

    [Fact]
    public void PrimalObjectiveAddsQuadraticAndSemidefiniteTerms()
    {
      using Task t = SolvedWithBarvar();
      // This is c'x + cfix with x = (1, 2, 3); the barvar adds nothing while barC is empty.
      Assert.Equal(0.5 + 1 - 2 + 6, t.getprimalobj(soltype.bas));
      // 1/2 x'Qx with Q10 = Q01 = 2 and Q22 = 1 is 2 x0 x1 + x2^2 / 2 = 4 + 4.5; barC_0 = 0.5 M with
      // M10 = M01 = 1 gives 0.5 <M, X> = 0.5 (2 + 2).
      t.putqobjij(1, 0, 2);
      t.putqobjij(2, 2, 1);
      // m receives the new matrix's index, which putbarcj uses next.
      t.appendsparsesymmat(2, new[] { 1 }, new[] { 0 }, new[] { 1.0 }, out long m);
      t.putbarcj(0, new[] { m }, new[] { 0.5 });
      Assert.Equal(5.5 + 8.5 + 2, t.getprimalobj(soltype.bas));
    }

    [Fact]
    public void PrimalNormsAreLargestMagnitudes()
    {
      using Task t = SolvedWithBarvar();
      // The largest |xc| is 5, the largest |xx| is 3 and the largest barx entry is 2.
      Assert.Equal((5.0, 3.0, 2.0), t.getprimalsolutionnorms(soltype.bas));
    }

    [Fact]
    public void ReducedCostsAreCMinusATransposeY()
    {
      using Task t = Solved();
      // A^T y = (-1, -2 + 2, -2), so c - A^T y = (2, -1, 4).
      Assert.Equal(new[] { -1.0, 4 }, t.getreducedcosts(soltype.bas, 1, 3));
    }

    [Fact]
    public void ConstraintViolationsTakeBoundsAndActivity()
    {
      using Task t = Solved();
      // xc0 = 5 is 1 above 4; xc1 = 0.75 is within its bounds but A x gives -1 there.
      Assert.Equal(new[] { 1.0, 1.75 }, t.getpviolcon(soltype.bas, new[] { 0, 1 }));
    }

    [Fact]
    public void VariableViolationsAreDistancesToTheirBounds()
    {
      using Task t = Solved();
      // With every variable bounded at zero, the violations are |x2| = 3 and |x0| = 1, in the
      // order asked.
      Assert.Equal(new[] { 3.0, 1 }, t.getpviolvar(soltype.bas, new[] { 2, 0 }));
    }

    [Fact]
    public void BarvarViolationIsMinusSmallestEigenvalue()
    {
      using Task t = SolvedWithBarvar();
      // X has eigenvalues -1 and 3, so its violation is 1, compared to 12 digits.
      Assert.Equal(1, t.getpviolbarvar(soltype.bas, new[] { 0 })[0], 12);
      var info = t.getsolutioninfo(soltype.bas);
      // Items 4 and 10 are the primal and dual barvar violations; S has eigenvalues 1 and -3,
      // giving 3.
      Assert.Equal((1.0, 3.0), (Math.Round(info.Item4, 12), Math.Round(info.Item10, 12)));
    }

    [Fact]
    public void ConeViolationsInTheConeAndItsDual()
    {
      using Task t = Solved();
      t.appendcone(conetype.quad, 0, new[] { 0, 1 });
      t.appendcone(conetype.rquad, 0, new[] { 0, 1, 2 });
      // x = (1, 2, 3): |2| - 1 for the first; 3^2 - 2 * 1 * 2 for the second. snx on the second
      // cone's members is (0, 0, 0.5): 0.25 outside the (self-dual) cone.
      Assert.Equal(new[] { 5.0, 1 }, t.getpviolcones(soltype.bas, new[] { 1, 0 }));
      var info = t.getsolutioninfo(soltype.bas);
      // Items 5 and 11 are the largest primal and dual cone violations.
      Assert.Equal((5.0, 0.25), (info.Item5, info.Item11));
      // Cone keys read back one per cone once cones exist, though the solution was put before any
      // cone.
      Assert.Equal(2, t.getsolution(soltype.bas).Item5.Length);
    }

    /* Solved() with two AFEs, f = (x2, -1) = (3, -1), an ACC (3 - 1, -1 + 2) in rplus, one
       (-1 + 3, 3 - 0) in a quadratic cone and a DJC whose terms are 3 - 2 in rzero or -1 - 5 in rplus;
       doty = (0.5, -1, 2, 1). */
    static Task SolvedWithAffine()
    {
      Task t = Small();
      t.appendafes(2);
      t.putafefentry(0, 2, 1);
      t.putafeg(1, -1);
      long plus = t.appendrplusdomain(2), quad = t.appendquadraticconedomain(2);
      t.appendacc(plus, new long[] { 0, 1 }, new[] { 1.0, -2 });
      t.appendacc(quad, new long[] { 1, 0 }, new[] { -3.0, 0 });
      t.appenddjcs(1);
      // Term sizes (1, 1) make two one-domain terms: rzero on AFE 0 and rplus on AFE 1.
      t.putdjc(0, new[] { t.appendrzerodomain(1), t.appendrplusdomain(1) }, new long[] { 0, 1 }, new[] { 2.0, 5 }, new long[] { 1, 1 });
      t.putsolutionnew(soltype.bas, skc, skx, null, xc, xx, y, slc, suc, slx, sux, snx, new[] { 0.5, -1, 2, 1 });
      return t;
    }

    [Fact]
    public void AccViolationIsThatOfAffineValueMinusB()
    {
      using Task t = SolvedWithAffine();
      Assert.Equal(new[] { 1.0, 0 }, t.getpviolacc(soltype.bas, new long[] { 1, 0 }));
    }

    [Fact]
    public void DjcViolationIsBestTermsWorstDomain()
    {
      using Task t = SolvedWithAffine();
      // Term 0 is 1 away from zero and term 1 is 6 below zero; the better term gives 1.
      Assert.Equal(new[] { 1.0 }, t.getpvioldjc(soltype.bas, new long[] { 0 }));
    }

    [Fact]
    public void AccDualsReadBackPerAccAndWhole()
    {
      using Task t = SolvedWithAffine();
      // These are ACC 1's two dual entries; getaccdotys returns all four in ACC order.
      Assert.Equal(new[] { 2.0, 1 }, t.getaccdoty(soltype.bas, 1));
      Assert.Equal(new[] { 0.5, -1, 2, 1 }, t.getaccdotys(soltype.bas));
    }

    [Fact]
    public void SolutionInfoGivesObjectivesAndLargestViolations()
    {
      using Task t = Solved();
      var (pobj, pcon, pvar, pbarvar, pcone, pitg, dobj, dcon, dvar, dbarvar, dcone) = t.getsolutioninfo(soltype.bas);
      // dobj = 0.5 - 4 suc0 + 0.5 slc1 - 1 suc1; slc0 sits on an infinite bound and y0 != slc0 - suc0 by 0.25;
      // the dual residual of x2 is 4 - 4 + 0 - 0.5.
      Assert.Equal((5.5, 1.75, 3.0, 0.0, 0.0, 0.0), (pobj, pcon, pvar, pbarvar, pcone, pitg));
      Assert.Equal((-2.5, 0.25, 0.5, 0.0, 0.0), (dobj, dcon, dvar, dbarvar, dcone));
    }

    [Fact]
    public void SolutionInfoNewAddsAccAndDjcItems()
    {
      using Task t = SolvedWithAffine();
      var (pobj, pcon, pvar, pbarvar, pcone, pacc, pdjc, pitg, dobj, dcon, dvar, dbarvar, dcone, dacc) = t.getsolutioninfonew(soltype.bas);
      // dobj loses doty'(g - b) = 0.5 * -1 - 1 * 1 + 2 * 2 + 1 * 0; doty (0.5, -1) is 1 outside
      // rplus; F'doty = (0, 0, 0.5 + 1) moves the dual residual of x2 from -0.5 to -2.
      Assert.Equal((5.5, 1.75, 3.0, 1.0, 1.0, 0.0), (pobj, pcon, pvar, pacc, pdjc, pitg));
      Assert.Equal((-2.5 - 2.5, 0.25, 2.0, 1.0), (dobj, dcon, dvar, dacc));
    }

    [Fact]
    public void ProblemTypeFollowsContent()
    {
      using Task t = Small(), c = Small();
      Assert.Equal(problemtype.lo, t.getprobtype());
      t.putqobjij(0, 0, 1);
      // An objective Q makes the problem qo, a constraint Q then makes it qcqo, and a barvar makes
      // it mixed; a cone alone on a fresh copy gives conic.
      Assert.Equal(problemtype.qo, t.getprobtype());
      t.putqconk(1, new[] { 0 }, new[] { 0 }, new[] { 1.0 });
      Assert.Equal(problemtype.qcqo, t.getprobtype());
      t.appendbarvars(new[] { 1 });
      Assert.Equal(problemtype.mixed, t.getprobtype());
      c.appendcone(conetype.quad, 0, new[] { 0, 1 });
      Assert.Equal(problemtype.conic, c.getprobtype());
    }

    [Fact]
    public void AnalyzeSolutionWritesReportToGivenStream()
    {
      using Task t = Solved();
      // Collector gathers the text written to the stream it is attached to.
      Collector msg = new Collector();
      t.set_Stream(streamtype.msg, msg);
      t.analyzesolution(streamtype.msg, soltype.bas);
      Assert.Contains("Solution bas: problem status unknown", msg.Text.ToString());
      // The largest constraint violation, 1.75, as in the solution info.
      Assert.Matches(@"constraint violation\s+1\.75\n", msg.Text.ToString());
    }

    [Fact]
    public void OptimizeBatchIsRefusedForEveryTask()
    {
      using Env env = new Env();
      using Task a = Solved(), b = Small();
      // Each task's result is err_license in both arrays.
      var (trm, r) = env.optimizebatch(false, 1, 1, new[] { a, b });
      Assert.Equal(new[] { rescode.err_license, rescode.err_license }, trm);
      Assert.Equal(trm, r);
      rescode[] trm2 = new rescode[1], r2 = new rescode[1];
      // This overload fills caller-supplied arrays instead of returning new ones.
      env.optimizebatch(true, 1, 2, new[] { b }, trm2, r2);
      Assert.Equal((rescode.err_license, rescode.err_license), (trm2[0], r2[0]));
      // The refused batch leaves a's solution intact and gives b none.
      Assert.Equal(5.5, a.getprimalobj(soltype.bas));
      Assert.Throws<Error>(() => b.getprimalobj(soltype.bas));
    }
  }
}
