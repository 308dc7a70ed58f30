/*
 * Checks the Task's problem-data calls: quadratic terms, cones, domains, affine expressions with
 * their barF part, ACCs, DJCs, and the semidefinite C, A and barvar solution. Results that come
 * back as tuples are flattened to text by S, so one string comparison covers counts, index lists
 * and values. The last test checks that malformed lists and out-of-range indices raise Error with
 * a specific code and leave the task unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using evnerel;
using Xunit;

namespace evnerel.Tests
{
  public class TaskDataTests
  {
    /* A tuple's items, arrays joined with commas, separated by |. */
    static string S(ITuple t)
    {
      var items = new List<string>();
      for (int k = 0; k < t.Length; k++)
        items.Add(t[k] is Array a ? string.Join(",", a.Cast<object>().Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))) : Convert.ToString(t[k], CultureInfo.InvariantCulture));
      return string.Join("|", items);
    }

    static Task Make(int cons, int vars)
    {
      Task t = new Task();
      t.appendcons(cons);
      t.appendvars(vars);
      return t;
    }

    [Fact]
    public void QuadraticTermsReplaceAndReadBackTheLowerTriangle()
    {
      using Task t = Make(2, 3);
      t.putqobj(new[] { 2, 0, 2 }, new[] { 0, 0, 2 }, new[] { 2.0, 1, 3 });
      // Replaces the (2,0) entry, so 2 becomes 5.
      t.putqobjij(2, 0, 5);
      Assert.Equal("3|0,2,2|0,0,2|1,5,3", S(t.getqobj()));
      // An upper-triangle index reads its lower-triangle twin; an absent entry reads 0.
      Assert.Equal(5, t.getqobjij(0, 2));
      Assert.Equal(0, t.getqobjij(1, 1));
      // putqobj replaces the whole objective Q, not just the entries it names.
      t.putqobj(new[] { 1 }, new[] { 1 }, new[] { 9.0 });
      Assert.Equal("1|1|1|9", S(t.getqobj()));

      // The lists are constraint, row, column and value: constraint 0 gets (1,0)=4, and constraint
      // 1 gets (2,2)=7 and (1,1)=6.
      t.putqcon(new[] { 0, 1, 1 }, new[] { 1, 2, 1 }, new[] { 0, 2, 1 }, new[] { 4.0, 7, 6 });
      // putqconk replaces only constraint 0's terms.
      t.putqconk(0, new[] { 2 }, new[] { 1 }, new[] { 8.0 });
      Assert.Equal("1|2|1|8", S(t.getqconk(0)));
      Assert.Equal("2|1,2|1,2|6,7", S(t.getqconk(1)));
      // putqcon clears every constraint's Q first, so constraint 0 ends empty.
      t.putqcon(new[] { 1 }, new[] { 0 }, new[] { 0 }, new[] { 1.0 });
      Assert.Equal("0|||", S(t.getqconk(0)));
      // Mismatched list lengths throw before anything changes, as the next assertion shows.
      Assert.Throws<ArrayLengthException>(() => t.putqcon(new[] { 1 }, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 1.0, 2 }));
      Assert.Equal("1|0|0|1", S(t.getqconk(1)));
    }

    [Fact]
    public void ConesAppendPutGetAndNames()
    {
      using Task t = Make(0, 5);
      t.appendcone(conetype.quad, 0, new[] { 0, 1, 2 });
      // A sequence of 3 members starting at variable 2: variables 2, 3 and 4.
      t.appendconeseq(conetype.rquad, 0, 3, 2);
      // Consecutive cones from variable 1: a power cone with parameter 0.3 on variables 1, 2 and
      // 3, then an empty zero cone.
      t.appendconesseq(new[] { conetype.ppow, conetype.zero }, new[] { 0.3, 0 }, new[] { 3, 0 }, 1);
      // putcone replaces cone 0's type, parameter and members.
      t.putcone(0, conetype.dexp, 0, new[] { 4, 3, 2 });
      Assert.Equal("dexp|0|3|4,3,2", S(t.getcone(0)));
      Assert.Equal("rquad|0|3|2,3,4", S(t.getcone(1)));
      Assert.Equal("ppow|0.3|3|1,2,3", S(t.getcone(2)));
      Assert.Equal("zero|0|0", S(t.getconeinfo(3)));

      t.putconename(1, "k1");
      Assert.Equal("k1", t.getconename(1));
      Assert.Equal(2, t.getconenamelen(1));
      Assert.Equal("", t.getconename(0));
      int asgn;
      // Returns the index and sets asgn to 1 when the name is found, and to 0 when it is not.
      Assert.Equal(1, t.getconenameindex("k1", out asgn));
      Assert.Equal(1, asgn);
      t.getconenameindex("none", out asgn);
      Assert.Equal(0, asgn);
    }

    [Fact]
    public void DomainsAppendInOrderAndPowerConesKeepAlpha()
    {
      using Task t = new Task();
      long[] d = { t.appendrdomain(2), t.appendrplusdomain(1), t.appendrminusdomain(1), t.appendrzerodomain(2),
                   t.appendquadraticconedomain(3), t.appendrquadraticconedomain(4), t.appendprimalexpconedomain(),
                   t.appenddualexpconedomain(), t.appendprimalgeomeanconedomain(3), t.appenddualgeomeanconedomain(2),
                   t.appendprimalpowerconedomain(3, new[] { 0.25, 0.75 }), t.appenddualpowerconedomain(4, new[] { 1.0 }) };
      // Domain indices count up from 0 across every kind, one per append.
      Assert.Equal(Enumerable.Range(0, 12).Select(k => (long)k), d);
      // Sizes (3, 2) take 1 and 2 alphas in turn from the flat list: domain 12 gets 0.5, and
      // domain 13 gets 0.2 and 0.8.
      Assert.Equal(new long[] { 12, 13 }, t.appendprimalpowerconedomainseq(new long[] { 3, 2 }, new long[] { 1, 2 }, new[] { 0.5, 0.2, 0.8 }));
      Assert.Equal(new long[] { 14 }, t.appenddualpowerconedomainseq(new long[] { 5 }, new long[] { 0 }, new double[0]));
      // Gives the dimension and the number of alphas.
      Assert.Equal((3L, 2L), t.getpowerdomaininfo(10));
      Assert.Equal((4L, 1L), t.getpowerdomaininfo(11));
      Assert.Equal(new[] { 0.2, 0.8 }, t.getpowerdomainalpha(13));
      Assert.Empty(t.getpowerdomainalpha(14));
      t.putdomainname(4, "soc");
      // A quadratic cone domain has no power info.
      Assert.Equal(rescode.err_in_argument, Assert.Throws<Error>(() => t.getpowerdomaininfo(4)).Code);
      // Index 15 is one past the last domain.
      Assert.Equal(rescode.err_index_is_too_large, Assert.Throws<Error>(() => t.putdomainname(15, "x")).Code);
    }

    [Fact]
    public void AffineExpressionsFgAndBarF()
    {
      using Task t = Make(0, 3);
      t.appendbarvars(new[] { 2 });
      t.appendafes(3);
      t.putafefentry(2, 1, 4);
      t.putafefentry(0, 2, 1);
      t.putafefentry(2, 0, 3);
      // Putting (2,1) again replaces 4 with 5, so three nonzeros remain.
      t.putafefentry(2, 1, 5);
      t.putafeg(1, 7);
      Assert.Equal(3, t.getafefnumnz());
      Assert.Equal(2, t.getafefrownumnz(2));
      Assert.Equal("2|0,1|3,5", S(t.getafefrow(2)));
      // Triplets by AFE: row, variable, value.
      Assert.Equal("0,2,2|2,0,1|1,3,5", S(t.getafeftrip()));
      Assert.Equal(7, t.getafeg(1));
      // Slice [1, 3) gives g1 = 7 and the unset g2 = 0.
      Assert.Equal(new[] { 7.0, 0 }, t.getafegslice(1, 3));

      // Lower-triangle entries: m0 has (0,0)=1 and (1,0)=2; m1 has (1,0)=1 and (1,1)=3.
      long m0 = t.appendsparsesymmat(2, new[] { 0, 1 }, new[] { 0, 0 }, new[] { 1.0, 2 });
      long m1 = t.appendsparsesymmat(2, new[] { 1, 1 }, new[] { 0, 1 }, new[] { 1.0, 3 });
      // AFE 1's barvar 0 term is 2 m0 - m1.
      t.putafebarfentry(1, 0, new[] { m0, m1 }, new[] { 2.0, -1 });
      Assert.Equal(1, t.getafebarfnumrowentries(1));
      Assert.Equal(0, t.getafebarfnumrowentries(0));
      Assert.Equal("1|2", S(t.getafebarfrowinfo(1)));
      Assert.Equal("0|0|2|0,1|2,-1", S(t.getafebarfrow(1)));
      Assert.Equal(3, t.getafebarfnumblocktriplets());
      // Expanded: (0,0) is 2*1, (1,0) is 2*2 - 1 and (1,1) is -3; the columns are AFE, barvar, k,
      // l and value.
      Assert.Equal("3|1,1,1|0,0,0|0,1,1|0,0,1|2,3,-3", S(t.getafebarfblocktriplet()));
    }

    [Fact]
    public void AccsAppendAndGatherTheirRows()
    {
      using Task t = Make(0, 2);
      t.appendafes(4);
      t.putafefentry(0, 0, 1);
      t.putafefentry(3, 1, 2);
      t.putafeg(3, 5);
      t.putafeg(1, 1);
      long q = t.appendquadraticconedomain(2), r = t.appendrdomain(1);
      // ACC 0 is the quadratic cone on AFEs 3 and 0 with b (1, 0); a null b elsewhere gives zeros.
      t.appendacc(q, new long[] { 3, 0 }, new[] { 1.0, 0 });
      // ACC 1 is the one-row domain on AFE 1 onward.
      t.appendaccseq(r, 1, null);
      // ACCs 2 and 3 take AFE 2, then AFEs 3 and 1.
      t.appendaccs(new[] { r, q }, new long[] { 2, 3, 1 }, null);
      // ACC 4 is AFE 2 with b 0.5.
      t.appendaccsseq(new[] { r }, 1, 2, new[] { 0.5 });
      Assert.Equal(7, t.getaccntot());
      Assert.Equal(2, t.getaccn(3));
      Assert.Equal("0,1,1,0,1|3,0,1,2,3,1,2|1,0,0,0,0,0,0.5", S(t.getaccs()));
      Assert.Equal(3, t.getaccfnumnz());
      // ACC rows are stacked 0..6: rows 0 and 4 are AFE 3 (2 x1), and row 1 is AFE 0 (x0).
      Assert.Equal("0,1,4|1,0,1|2,1,2", S(t.getaccftrip()));
      // Each stacked row's g minus b: AFE 3 gives 5 - 1 = 4 in ACC 0 and 5 in ACC 3, and AFE 2 in
      // ACC 4 gives 0 - 0.5.
      Assert.Equal(new[] { 4.0, 0, 1, 0, 5, 1, -0.5 }, t.getaccgvector());

      t.putaccname(1, "a1");
      Assert.Equal("a1", t.getaccname(1));
      Assert.Equal(2, t.getaccnamelen(1));
      Assert.Equal("", t.getaccname(0));
      // One AFE for a 2-dimensional domain is err_in_argument; rows 3 and 4 reach past the four
      // AFEs.
      Assert.Equal(rescode.err_in_argument, Assert.Throws<Error>(() => t.appendacc(q, new long[] { 0 }, null)).Code);
      Assert.Equal(rescode.err_index_is_too_large, Assert.Throws<Error>(() => t.appendaccseq(q, 3, null)).Code);
      // The failed appends added no ACC.
      Assert.Equal(5, t.getaccs().Item1.Length);
    }

    [Fact]
    public void DjcsTakeTermsDomainsAndRowsInOrder()
    {
      using Task t = Make(0, 1);
      t.appendafes(3);
      long z = t.appendrzerodomain(1), p = t.appendrplusdomain(2);
      t.appenddjcs(2);
      // Term sizes (1, 1): rzero on AFE 0, then rplus on AFEs 1 and 2.
      t.putdjc(0, new[] { z, p }, new long[] { 0, 1, 2 }, null, new long[] { 1, 1 });
      // DJC 0 gets one one-domain term; DJC 1 gets one term of two domains, p and z, on AFEs 1, 2
      // and 0.
      t.putdjcslice(0, 2, new[] { z, p, z }, new long[] { 0, 1, 2, 0 }, null, new long[] { 1, 2 }, new long[] { 1, 1 });
      t.putdjcname(1, "either");
      // Term sizes summing to 1 for two domains are refused, and the message names putdjc.
      Error e = Assert.Throws<Error>(() => t.putdjc(0, new[] { z, p }, new long[] { 0, 1, 2 }, null, new long[] { 1 }));
      Assert.Equal(rescode.err_in_argument, e.Code);
      Assert.Contains("putdjc:", e.Message);
      // rplus of size 2 given one AFE is err_in_argument; DJC 2 does not exist; AFE 3 is past the
      // three AFEs.
      Assert.Equal(rescode.err_in_argument, Assert.Throws<Error>(() => t.putdjc(1, new[] { p }, new long[] { 0 }, null, new long[] { 1 })).Code);
      Assert.Equal(rescode.err_index_is_too_large, Assert.Throws<Error>(() => t.putdjc(2, new[] { z }, new long[] { 0 }, null, new long[] { 1 })).Code);
      Assert.Equal(rescode.err_index_is_too_large, Assert.Throws<Error>(() => t.putdjcslice(0, 2, new[] { z }, new long[] { 3 }, null, new long[] { 1 }, new long[] { 1, 0 })).Code);
    }

    [Fact]
    public void SemidefinitePartBarvarsBarcBaraAndSolution()
    {
      using Task t = Make(2, 0);
      t.appendbarvars(new[] { 2, 1 });
      t.putbarvarname(1, "X");
      Assert.Equal("X", t.getbarvarname(1));
      Assert.Equal(1, t.getbarvarnamelen(1));
      // Gives (found, index).
      Assert.Equal((1, 1), t.getbarvarnameindex("X"));
      long[] m = new long[2];
      // Two matrices from flat lists: a 2 x 2 with (0,0)=1 and (1,0)=2, and a 1 x 1 with 5; m
      // receives 0 and 1.
      t.appendsparsesymmatlist(new[] { 2, 1 }, new long[] { 2, 1 }, new[] { 0, 1, 0 }, new[] { 0, 0, 0 }, new[] { 1.0, 2, 5 }, m);
      Assert.Equal(new long[] { 0, 1 }, m);

      t.putbarcj(0, new[] { m[0] }, new[] { 3.0 });
      // Adds a block entry 4 to barvar 1's C, alongside the weighted matrix on barvar 0.
      t.putbarcblocktriplet(new[] { 1 }, new[] { 0 }, new[] { 0 }, new[] { 4.0 });
      Assert.Equal("2|0,1", S(t.getbarcsparsity()));
      Assert.Equal(1, t.getbarcidxj(1));
      Assert.Equal("0|1|0|3", S(t.getbarcidx(0)));
      // 3 m0 expands to 3 and 6.
      Assert.Equal("3|0,0,1|0,1,0|0,0,0|3,6,4", S(t.getbarcblocktriplet()));

      t.putbaraijlist(new[] { 1 }, new[] { 0 }, new long[] { 0 }, new long[] { 1 }, new[] { m[0] }, new[] { -1.0 });
      // Row 0 becomes A00 = m0 and A01 = 2 m1, and 2 * 5 gives the 10 below.
      t.putbararowlist(new[] { 0 }, new long[] { 0 }, new long[] { 2 }, new[] { 0, 1 }, new long[] { 1, 1 }, new[] { m[0], m[1] }, new[] { 1.0, 2 });
      Assert.Equal("3|0,1,2", S(t.getbarasparsity()));
      Assert.Equal((1, 0), t.getbaraidxij(2));
      Assert.Equal("0|1|1|1|2", S(t.getbaraidx(1)));
      Assert.Equal("5|0,0,0,1,1|0,0,1,0,0|0,1,0,0,1|0,0,0,0,0|1,2,10,-1,-2", S(t.getbarablocktriplet()));
      // Replaces all of row 0: only A01 = m1 remains, so the (0,0) entry is removed.
      t.putbararowlist(new[] { 0 }, new long[] { 0 }, new long[] { 1 }, new[] { 1 }, new long[] { 1 }, new[] { m[1] }, new[] { 1.0 });
      Assert.Equal("2|0,1", S(t.getbarasparsity()));
      Assert.Equal((0, 1), t.getbaraidxij(0));

      Assert.Equal(rescode.err_undef_solution, Assert.Throws<Error>(() => t.getbarxj(soltype.itr, 0)).Code);
      t.putbarxj(soltype.itr, 0, new[] { 1.0, 2, 3 });
      t.putbarxj(soltype.itr, 1, new[] { 4.0 });
      t.putbarsj(soltype.itr, 1, new[] { 5.0 });
      Assert.Equal(new[] { 1.0, 2, 3 }, t.getbarxj(soltype.itr, 0));
      Assert.Equal(new[] { 5.0 }, t.getbarsj(soltype.itr, 1));
      // Slices concatenate packed triangles, 3 + 1 = 4 values; a slice size of 3 is refused.
      Assert.Equal(new[] { 1.0, 2, 3, 4 }, t.getbarxslice(soltype.itr, 0, 2, 4));
      // S for barvar 0 was never put and reads as zeros.
      Assert.Equal(new[] { 0.0, 0, 0, 5 }, t.getbarsslice(soltype.itr, 0, 2, 4));
      Assert.Equal(rescode.err_in_argument, Assert.Throws<Error>(() => t.getbarxslice(soltype.itr, 0, 2, 3)).Code);
      Assert.Equal(rescode.err_undef_solution, Assert.Throws<Error>(() => t.getbarsj(soltype.bas, 0)).Code);
    }

    [Fact]
    public void MalformedListOrWrongIndexIsAnErrorAndChangesNothing()
    {
      using Task t = Make(1, 2);
      t.appendbarvars(new[] { 2 });
      Error e = Assert.Throws<Error>(() => t.appendsparsesymmat(2, new[] { 0, 0 }, new[] { 0, 1 }, new[] { 1.0, 2 }));
      Assert.Equal(rescode.err_in_argument, e.Code);
      Assert.Equal("appendsparsesymmat: entry (0,1) lies above the diagonal.", e.Message);
      // Index 0 shows the refused matrix was not appended.
      Assert.Equal(0, t.appendsparsesymmat(2, new[] { 1 }, new[] { 1 }, new[] { 1.0 }));
      // An entry at (0, 1), above the diagonal, is refused and leaves C empty.
      Assert.Throws<Error>(() => t.putbarcblocktriplet(new[] { 0 }, new[] { 0 }, new[] { 1 }, new[] { 1.0 }));
      Assert.Equal(0, t.getbarcsparsity().numnz);

      t.putqobj(new[] { 1 }, new[] { 0 }, new[] { 2.0 });
      // (0,1) lies above the diagonal, and variable 2 is past the two variables; Q keeps its
      // single entry.
      Assert.Throws<Error>(() => t.putqobj(new[] { 1, 0 }, new[] { 1, 1 }, new[] { 3.0, 4 }));
      Assert.Throws<Error>(() => t.putqconk(0, new[] { 2 }, new[] { 0 }, new[] { 1.0 }));
      Assert.Equal("1|1|0|2", S(t.getqobj()));

      long m2 = t.appendsparsesymmat(1, new[] { 0 }, new[] { 0 }, new[] { 1.0 });
      t.appendafes(1);
      // A 1 x 1 matrix given for a 2 x 2 barvar.
      Assert.Equal(rescode.err_in_argument, Assert.Throws<Error>(() => t.putafebarfentry(0, 0, new[] { m2 }, new[] { 1.0 })).Code);
      Assert.Equal(rescode.err_index_is_too_large, Assert.Throws<Error>(() => t.putafefentry(1, 0, 1)).Code);
      // Members 1 and 2 reach past the two variables.
      Assert.Equal(rescode.err_index_is_too_large, Assert.Throws<Error>(() => t.appendconeseq(conetype.quad, 0, 2, 1)).Code);
      Assert.Equal(rescode.err_index_is_too_small, Assert.Throws<Error>(() => t.getconeinfo(-1)).Code);
      Assert.Equal(rescode.err_negative_append, Assert.Throws<Error>(() => t.appendafes(-1)).Code);
      Assert.Equal(0, t.getafebarfnumblocktriplets());
    }
  }
}
