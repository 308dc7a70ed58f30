/*
 * Wraps native calls that read objective, problem and solution data from the task held in
 * native_task, and hands each native return code to handle_res. Most getters come as a pair or a
 * trio: one form writes into out parameters or caller-supplied arrays, and another allocates the
 * arrays and returns them, often as a tuple. Array sizes come from a count query made just before
 * the fetch, such as the number of constraints, variables, cones, quadratic nonzeros or
 * power-domain parameters. Slice getters instead take their size from last minus first. The
 * per-index violation getters take it from the length of the index list, so each count query must
 * run before the fetch that fills the array.
 */
using System;

namespace evnerel
{

  public partial class Task : IDisposable {
    /// <summary>
    /// Obtains the length of an objective name.
    /// </summary>
    public int getobjnamelen()
    {
      int len;
      // The native call writes the length into len, and its return code is passed to handle_res
      // before len is returned.
      handle_res(MSK_XX_getobjnamelen(native_task,out len));
      return len;
    }
    /// <summary>
    /// Obtains the objective sense.
    /// </summary>
    /// <param name="sense">The returned objective sense.</param>
    public void getobjsense(out objsense sense)
    {
      // The caller's out variable goes straight to the native call, so sense holds whatever the
      // native layer wrote.
      handle_res(MSK_XX_getobjsense(native_task,out sense));
    }
    /// <summary>
    /// Obtains the objective sense.
    /// </summary>
    /// <param name="sense">The returned objective sense.</param>
    public objsense getobjsense()
    {
      objsense sense;
      handle_res(MSK_XX_getobjsense(native_task,out sense));
      return sense;
    }
    /// <summary>
    /// Fills a caller-supplied alpha for power domain domidx, and requires it to be exactly as long
    /// as the domain's remaining parameter count.
    /// </summary>
    public void getpowerdomainalpha(long domidx,double[] alpha)
    {
      long n;
      long nleft;
      // Only nleft is used; it fixes the required length of alpha, while n is fetched and ignored.
      handle_res(MSK_XX_getpowerdomaininfo(native_task,domidx,out n,out nleft));
      // A null alpha raises the same exception type as a wrong length, so callers cannot tell the
      // two cases apart by type.
      if (alpha == null)
        throw new ArrayLengthException("getpowerdomainalpha","alpha");
      if (alpha != null && alpha.Length != nleft)
      {
        // Prints actual and expected lengths before throwing; for example, a 2-element alpha on a
        // domain with nleft 3 prints "length : 2 / 3".
        System.Console.WriteLine("length : {0} / {1}",alpha.Length,nleft);
        throw new ArrayLengthException("getpowerdomainalpha","alpha");
      }
        
      handle_res(MSK_XX_getpowerdomainalpha(native_task,domidx,alpha));
    }
    public double[] getpowerdomainalpha(long domidx)
    {
      double[] alpha;
      long n;
      long nleft;
      handle_res(MSK_XX_getpowerdomaininfo(native_task,domidx,out n,out nleft));
      // Sizing the array from nleft means the buffer always matches what the native call fills; a
      // domain with nleft 0 yields an empty array.
      alpha = new double[nleft];
      handle_res(MSK_XX_getpowerdomainalpha(native_task,domidx,alpha));
      return alpha;
    }
    /// <summary>
    /// Obtains information about a power domain.
    /// </summary>
    /// <param name="domidx">Domain index.</param>
    /// <param name="n">Cone dimension.</param>
    /// <param name="nleft">Number of parameters left in the domain definition.</param>
    public void getpowerdomaininfo(long domidx,out long n,out long nleft)
    {
      handle_res(MSK_XX_getpowerdomaininfo(native_task,domidx,out n,out nleft));
    }
    /// <summary>
    /// Returns the same two values as the out-parameter form, in the order (n, nleft).
    /// </summary>
    public System.ValueTuple<long,long> getpowerdomaininfo(long domidx)
    {
      long n;
      long nleft;
      handle_res(MSK_XX_getpowerdomaininfo(native_task,domidx,out n,out nleft));
      return (n,nleft);
    }
    public void getprimalobj(soltype whichsol,out double primalobj)
    {
      // Reads the primal objective value for the solution chosen by whichsol.
      handle_res(MSK_XX_getprimalobj(native_task,whichsol,out primalobj));
    }
    public double getprimalobj(soltype whichsol)
    {
      double primalobj;
      handle_res(MSK_XX_getprimalobj(native_task,whichsol,out primalobj));
      return primalobj;
    }
    /// <summary>
    /// Writes the three norms nrmxc, nrmxx and nrmbarx for the chosen solution into the caller's
    /// out variables.
    /// </summary>
    public void getprimalsolutionnorms(soltype whichsol,out double nrmxc,out double nrmxx,out double nrmbarx)
    {
      handle_res(MSK_XX_getprimalsolutionnorms(native_task,whichsol,out nrmxc,out nrmxx,out nrmbarx));
    }
    public System.ValueTuple<double,double,double> getprimalsolutionnorms(soltype whichsol)
    {
      double nrmxc;
      double nrmxx;
      double nrmbarx;
      handle_res(MSK_XX_getprimalsolutionnorms(native_task,whichsol,out nrmxc,out nrmxx,out nrmbarx));
      // The tuple keeps the out-parameter order: nrmxc, then nrmxx, then nrmbarx.
      return (nrmxc,nrmxx,nrmbarx);
    }
    public void getprobtype(out problemtype probtype)
    {
      // Reads the problem type from the task; it does not depend on any solution.
      handle_res(MSK_XX_getprobtype(native_task,out probtype));
    }
    public problemtype getprobtype()
    {
      problemtype probtype;
      handle_res(MSK_XX_getprobtype(native_task,out probtype));
      return probtype;
    }
    public void getprosta(soltype whichsol,out prosta problemsta)
    {
      // Reads the problem status for the solution chosen by whichsol.
      handle_res(MSK_XX_getprosta(native_task,whichsol,out problemsta));
    }
    public prosta getprosta(soltype whichsol)
    {
      prosta problemsta;
      handle_res(MSK_XX_getprosta(native_task,whichsol,out problemsta));
      return problemsta;
    }
    /// <summary>
    /// Fills a caller-supplied viol for the index list accidxlist; both arrays must be non-null and
    /// equal in length.
    /// </summary>
    public void getpviolacc(soltype whichsol,long[] accidxlist,double[] viol)
    {
      long num;
      // num comes from the index list, so the list sets both the count passed to the native call
      // and the required length of viol; three indices give num 3, so viol must hold 3 entries.
      num = (accidxlist == null) ? 0 : accidxlist.Length;
      if (accidxlist != null && accidxlist.Length != num)
        throw new  ArrayLengthException("getpviolacc","accidxlist");
      // A null list is rejected here, so the native call only ever receives a non-null list whose
      // length equals num.
      if (accidxlist == null)
         throw new ArrayLengthException("getpviolacc","accidxlist");
      if (viol == null)
        throw new ArrayLengthException("getpviolacc","viol");
      // A viol whose length differs from the index count prints both lengths and throws before any
      // native fetch.
      if (viol != null && viol.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}",viol.Length,num);
        throw new ArrayLengthException("getpviolacc","viol");
      }
        
      handle_res(MSK_XX_getpviolacc(native_task,whichsol,num,accidxlist,viol));
    }
    /// <summary>
    /// Allocating form: the caller gives only the index list and receives a fresh viol array.
    /// </summary>
    public double[] getpviolacc(soltype whichsol,long[] accidxlist)
    {
      double[] viol;
      long num;
      num = (accidxlist == null) ? 0 : accidxlist.Length;
      if (accidxlist != null && accidxlist.Length != num)
        throw new ArrayLengthException("getpviolacc","accidxlist");
      if (accidxlist == null)
        throw new ArrayLengthException("getpviolacc","accidxlist");
      // viol gets one entry per requested index, so an empty list yields an empty array and a
      // native call with num 0.
      viol = new double[num];
      handle_res(MSK_XX_getpviolacc(native_task,whichsol,num,accidxlist,viol));
      return viol;
    }
    /// <summary>
    /// Same checks as the accidxlist variant, but num is an int because sub is an int array; viol
    /// must match sub in length.
    /// </summary>
    public void getpviolbarvar(soltype whichsol,int[] sub,double[] viol)
    {
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new  ArrayLengthException("getpviolbarvar","sub");
      if (sub == null)
         throw new ArrayLengthException("getpviolbarvar","sub");
      if (viol == null)
        throw new ArrayLengthException("getpviolbarvar","viol");
      if (viol != null && viol.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}",viol.Length,num);
        throw new ArrayLengthException("getpviolbarvar","viol");
      }
        
      handle_res(MSK_XX_getpviolbarvar(native_task,whichsol,num,sub,viol));
    }
    /// <summary>
    /// Allocates viol with one entry per index in sub; a null sub throws before any allocation.
    /// </summary>
    public double[] getpviolbarvar(soltype whichsol,int[] sub)
    {
      double[] viol;
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new ArrayLengthException("getpviolbarvar","sub");
      if (sub == null)
        throw new ArrayLengthException("getpviolbarvar","sub");
      viol = new double[num];
      handle_res(MSK_XX_getpviolbarvar(native_task,whichsol,num,sub,viol));
      return viol;
    }
    /// <summary>
    /// Caller-buffer form for the indices in sub: a null sub or viol throws, and viol must be
    /// exactly as long as sub.
    /// </summary>
    public void getpviolcon(soltype whichsol,int[] sub,double[] viol)
    {
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new  ArrayLengthException("getpviolcon","sub");
      if (sub == null)
         throw new ArrayLengthException("getpviolcon","sub");
      if (viol == null)
        throw new ArrayLengthException("getpviolcon","viol");
      if (viol != null && viol.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}",viol.Length,num);
        throw new ArrayLengthException("getpviolcon","viol");
      }
        
      handle_res(MSK_XX_getpviolcon(native_task,whichsol,num,sub,viol));
    }
    /// <summary>
    /// Allocating form: viol is sized from sub, so the caller only supplies the indices.
    /// </summary>
    public double[] getpviolcon(soltype whichsol,int[] sub)
    {
      double[] viol;
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new ArrayLengthException("getpviolcon","sub");
      if (sub == null)
        throw new ArrayLengthException("getpviolcon","sub");
      viol = new double[num];
      handle_res(MSK_XX_getpviolcon(native_task,whichsol,num,sub,viol));
      return viol;
    }
    /// <summary>
    /// Follows the same rules as the other per-index violation getters: sub and viol must be
    /// non-null and equal in length.
    /// </summary>
    public void getpviolcones(soltype whichsol,int[] sub,double[] viol)
    {
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new  ArrayLengthException("getpviolcones","sub");
      if (sub == null)
         throw new ArrayLengthException("getpviolcones","sub");
      if (viol == null)
        throw new ArrayLengthException("getpviolcones","viol");
      if (viol != null && viol.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}",viol.Length,num);
        throw new ArrayLengthException("getpviolcones","viol");
      }
        
      handle_res(MSK_XX_getpviolcones(native_task,whichsol,num,sub,viol));
    }
    /// <summary>
    /// Allocates viol to the length of sub and lets the native call fill it.
    /// </summary>
    public double[] getpviolcones(soltype whichsol,int[] sub)
    {
      double[] viol;
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new ArrayLengthException("getpviolcones","sub");
      if (sub == null)
        throw new ArrayLengthException("getpviolcones","sub");
      viol = new double[num];
      handle_res(MSK_XX_getpviolcones(native_task,whichsol,num,sub,viol));
      return viol;
    }
    /// <summary>
    /// Uses a long count taken from djcidxlist; viol must be non-null and of that same length.
    /// </summary>
    public void getpvioldjc(soltype whichsol,long[] djcidxlist,double[] viol)
    {
      long num;
      num = (djcidxlist == null) ? 0 : djcidxlist.Length;
      if (djcidxlist != null && djcidxlist.Length != num)
        throw new  ArrayLengthException("getpvioldjc","djcidxlist");
      if (djcidxlist == null)
         throw new ArrayLengthException("getpvioldjc","djcidxlist");
      if (viol == null)
        throw new ArrayLengthException("getpvioldjc","viol");
      if (viol != null && viol.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}",viol.Length,num);
        throw new ArrayLengthException("getpvioldjc","viol");
      }
        
      handle_res(MSK_XX_getpvioldjc(native_task,whichsol,num,djcidxlist,viol));
    }
    /// <summary>
    /// Rejects a null djcidxlist, then allocates one viol entry per index.
    /// </summary>
    public double[] getpvioldjc(soltype whichsol,long[] djcidxlist)
    {
      double[] viol;
      long num;
      num = (djcidxlist == null) ? 0 : djcidxlist.Length;
      if (djcidxlist != null && djcidxlist.Length != num)
        throw new ArrayLengthException("getpvioldjc","djcidxlist");
      if (djcidxlist == null)
        throw new ArrayLengthException("getpvioldjc","djcidxlist");
      viol = new double[num];
      handle_res(MSK_XX_getpvioldjc(native_task,whichsol,num,djcidxlist,viol));
      return viol;
    }
    /// <summary>
    /// Caller-buffer form for the indices in sub: null arrays throw, and viol must match sub in
    /// length before the native fetch runs.
    /// </summary>
    public void getpviolvar(soltype whichsol,int[] sub,double[] viol)
    {
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new  ArrayLengthException("getpviolvar","sub");
      if (sub == null)
         throw new ArrayLengthException("getpviolvar","sub");
      if (viol == null)
        throw new ArrayLengthException("getpviolvar","viol");
      if (viol != null && viol.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}",viol.Length,num);
        throw new ArrayLengthException("getpviolvar","viol");
      }
        
      handle_res(MSK_XX_getpviolvar(native_task,whichsol,num,sub,viol));
    }
    /// <summary>
    /// Allocating form; the returned array has exactly sub.Length entries.
    /// </summary>
    public double[] getpviolvar(soltype whichsol,int[] sub)
    {
      double[] viol;
      int num;
      num = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num)
        throw new ArrayLengthException("getpviolvar","sub");
      if (sub == null)
        throw new ArrayLengthException("getpviolvar","sub");
      viol = new double[num];
      handle_res(MSK_XX_getpviolvar(native_task,whichsol,num,sub,viol));
      return viol;
    }
    /// <summary>
    /// Copies the quadratic terms of constraint k into three caller arrays, and reports through
    /// numqcnz how many entries the native call wrote.
    /// </summary>
    public void getqconk(int k,out long numqcnz,int[] qcsubi,int[] qcsubj,double[] qcval)
    {
      long maxnumqcnz_;
      // maxnumqcnz_ is the capacity handed to the fetch, telling the native call how many entries
      // the arrays can hold.
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_));
      
      long maxnumqcnz_qcsubi;
      // Each array is checked against a count from the same query for the same k, so qcsubi,
      // qcsubj and qcval must all have that one length; a constraint with 4 quadratic nonzeros
      // needs three arrays of length 4.
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcsubi));
      if (qcsubi == null)
        throw new ArrayLengthException("getqconk","qcsubi");
      if (qcsubi != null && qcsubi.Length != maxnumqcnz_qcsubi)
      {
        System.Console.WriteLine("length : {0} / {1}",qcsubi.Length,maxnumqcnz_qcsubi);
        throw new ArrayLengthException("getqconk","qcsubi");
      }
        
      long maxnumqcnz_qcsubj;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcsubj));
      if (qcsubj == null)
        throw new ArrayLengthException("getqconk","qcsubj");
      if (qcsubj != null && qcsubj.Length != maxnumqcnz_qcsubj)
      {
        System.Console.WriteLine("length : {0} / {1}",qcsubj.Length,maxnumqcnz_qcsubj);
        throw new ArrayLengthException("getqconk","qcsubj");
      }
        
      long maxnumqcnz_qcval;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcval));
      if (qcval == null)
        throw new ArrayLengthException("getqconk","qcval");
      if (qcval != null && qcval.Length != maxnumqcnz_qcval)
      {
        System.Console.WriteLine("length : {0} / {1}",qcval.Length,maxnumqcnz_qcval);
        throw new ArrayLengthException("getqconk","qcval");
      }
        
      // Passes the capacity in and receives the actual entry count through numqcnz; the three
      // arrays are filled in place.
      handle_res(MSK_XX_getqconk64(native_task,k,maxnumqcnz_,out numqcnz,qcsubi,qcsubj,qcval));
    }
    /// <summary>
    /// Same validation as the out-parameter form, but the written entry count comes back as the
    /// return value.
    /// </summary>
    public long getqconk(int k,int[] qcsubi,int[] qcsubj,double[] qcval)
    {
      long numqcnz;
      long maxnumqcnz_;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_));
      
      long maxnumqcnz_qcsubi;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcsubi));
      if (qcsubi == null)
        throw new ArrayLengthException("getqconk","qcsubi");
      if (qcsubi != null && qcsubi.Length != maxnumqcnz_qcsubi)
      {
        System.Console.WriteLine("length : {0} / {1}",qcsubi.Length,maxnumqcnz_qcsubi);
        throw new ArrayLengthException("getqconk","qcsubi");
      }
        
      long maxnumqcnz_qcsubj;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcsubj));
      if (qcsubj == null)
        throw new ArrayLengthException("getqconk","qcsubj");
      if (qcsubj != null && qcsubj.Length != maxnumqcnz_qcsubj)
      {
        System.Console.WriteLine("length : {0} / {1}",qcsubj.Length,maxnumqcnz_qcsubj);
        throw new ArrayLengthException("getqconk","qcsubj");
      }
        
      long maxnumqcnz_qcval;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcval));
      if (qcval == null)
        throw new ArrayLengthException("getqconk","qcval");
      if (qcval != null && qcval.Length != maxnumqcnz_qcval)
      {
        System.Console.WriteLine("length : {0} / {1}",qcval.Length,maxnumqcnz_qcval);
        throw new ArrayLengthException("getqconk","qcval");
      }
        
      handle_res(MSK_XX_getqconk64(native_task,k,maxnumqcnz_,out numqcnz,qcsubi,qcsubj,qcval));
      return numqcnz;
    }
    /// <summary>
    /// Allocates all three arrays from the nonzero count of constraint k, so no caller sizing is
    /// needed.
    /// </summary>
    public System.ValueTuple<long,int[],int[],double[]> getqconk(int k)
    {
      long numqcnz;
      int[] qcsubi;
      int[] qcsubj;
      double[] qcval;
      long maxnumqcnz_;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_));
      
      long maxnumqcnz_qcsubi;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcsubi));
      qcsubi = new int[maxnumqcnz_qcsubi];
      
      long maxnumqcnz_qcsubj;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcsubj));
      qcsubj = new int[maxnumqcnz_qcsubj];
      
      long maxnumqcnz_qcval;
      handle_res(MSK_XX_getnumqconknz64(native_task,k,out maxnumqcnz_qcval));
      qcval = new double[maxnumqcnz_qcval];
      handle_res(MSK_XX_getqconk64(native_task,k,maxnumqcnz_,out numqcnz,qcsubi,qcsubj,qcval));
      // The tuple order is the entry count, the two index arrays, then the values.
      return (numqcnz,qcsubi,qcsubj,qcval);
    }
    /// <summary>
    /// Copies the objective's quadratic terms into caller arrays, and checks all three against one
    /// nonzero count.
    /// </summary>
    public void getqobj(out long numqonz,int[] qosubi,int[] qosubj,double[] qoval)
    {
      long maxnumqonz_;
      // A single count query serves every array here; it is also the capacity passed to the fetch.
      handle_res(MSK_XX_getnumqobjnz64(native_task,out maxnumqonz_));
      
      if (qosubi == null)
        throw new ArrayLengthException("getqobj","qosubi");
      if (qosubi != null && qosubi.Length != maxnumqonz_)
      {
        System.Console.WriteLine("length : {0} / {1}",qosubi.Length,maxnumqonz_);
        throw new ArrayLengthException("getqobj","qosubi");
      }
      if (qosubj == null)
        throw new ArrayLengthException("getqobj","qosubj");
      if (qosubj != null && qosubj.Length != maxnumqonz_)
      {
        System.Console.WriteLine("length : {0} / {1}",qosubj.Length,maxnumqonz_);
        throw new ArrayLengthException("getqobj","qosubj");
      }
      if (qoval == null)
        throw new ArrayLengthException("getqobj","qoval");
      if (qoval != null && qoval.Length != maxnumqonz_)
      {
        System.Console.WriteLine("length : {0} / {1}",qoval.Length,maxnumqonz_);
        throw new ArrayLengthException("getqobj","qoval");
      }
        
      // numqonz receives the number of entries written; maxnumqonz_ tells the native call how much
      // room the arrays have.
      handle_res(MSK_XX_getqobj64(native_task,maxnumqonz_,out numqonz,qosubi,qosubj,qoval));
    }
    /// <summary>
    /// Allocates three arrays of the objective's nonzero count and returns them with the written
    /// count.
    /// </summary>
    public System.ValueTuple<long,int[],int[],double[]> getqobj()
    {
      long numqonz;
      int[] qosubi;
      int[] qosubj;
      double[] qoval;
      long maxnumqonz_;
      handle_res(MSK_XX_getnumqobjnz64(native_task,out maxnumqonz_));
      
      qosubi = new int[maxnumqonz_];
      qosubj = new int[maxnumqonz_];
      qoval = new double[maxnumqonz_];
      handle_res(MSK_XX_getqobj64(native_task,maxnumqonz_,out numqonz,qosubi,qosubj,qoval));
      return (numqonz,qosubi,qosubj,qoval);
    }
    public void getqobjij(int i,int j,out double qoij)
    {
      // Reads the single objective quadratic coefficient at position (i, j).
      handle_res(MSK_XX_getqobjij(native_task,i,j,out qoij));
    }
    public double getqobjij(int i,int j)
    {
      double qoij;
      handle_res(MSK_XX_getqobjij(native_task,i,j,out qoij));
      return qoij;
    }
    /// <summary>
    /// The expected length is last minus first; for example, first 2 and last 5 need 3 entries.
    /// </summary>
    public void getreducedcosts(soltype whichsol,int first,int last,double[] redcosts)
    {
      // A null redcosts skips this check and is passed on to the native call unchanged.
      if (redcosts != null && redcosts.Length != ( last - first))
      {
        System.Console.WriteLine("length : {0} / {1}",redcosts.Length,( last - first));
        throw new ArrayLengthException("getreducedcosts","redcosts");
      }
        
      handle_res(MSK_XX_getreducedcosts(native_task,whichsol,first,last,redcosts));
    }
    public double[] getreducedcosts(soltype whichsol,int first,int last)
    {
      // If last is less than first, the length is negative and the array creation throws
      // OverflowException before the native call runs.
      double[] redcosts = new double[last - first];
      handle_res(MSK_XX_getreducedcosts(native_task,whichsol,first,last,redcosts));
      return redcosts;
    }
    /// <summary>
    /// skc must have one entry per constraint; a null skc is not rejected and, unlike the double
    /// arrays, no lengths are printed on mismatch.
    /// </summary>
    public void getskc(soltype whichsol,stakey[] skc)
    {
      int _numcon;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon));
      if (skc != null && skc.Length != _numcon)
        throw new ArrayLengthException("getskc","skc");
      handle_res(MSK_XX_getskc(native_task,whichsol,skc));
    }
    public stakey[] getskc(soltype whichsol)
    {
      // Sizes the status-key array from the constraint count read just before the fetch.
      stakey[] skc ; int _numcon;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon));
      skc = new stakey[_numcon];
      handle_res(MSK_XX_getskc(native_task,whichsol,skc));
      return skc;
    }
    /// <summary>
    /// Slice form: a non-null skc must hold last minus first entries, so first 0 and last 10 need
    /// 10 keys.
    /// </summary>
    public void getskcslice(soltype whichsol,int first,int last,stakey[] skc)
    {
      if (skc != null && skc.Length != ( last - first))
        throw new ArrayLengthException("getskcslice","skc");
      handle_res(MSK_XX_getskcslice(native_task,whichsol,first,last,skc));
    }
    public stakey[] getskcslice(soltype whichsol,int first,int last)
    {
      // Allocates last minus first keys, so a slice with first equal to last returns an empty
      // array.
      stakey[] skc = new stakey[last - first];
      handle_res(MSK_XX_getskcslice(native_task,whichsol,first,last,skc));
      return skc;
    }
    /// <summary>
    /// skn is checked against the cone count rather than the constraint or variable count.
    /// </summary>
    public void getskn(soltype whichsol,stakey[] skn)
    {
      int _numcone;
      handle_res(MSK_XX_getnumcone(native_task,out _numcone));
      if (skn != null && skn.Length != _numcone)
        throw new ArrayLengthException("getskn","skn");
      handle_res(MSK_XX_getskn(native_task,whichsol,skn));
    }
    public stakey[] getskn(soltype whichsol)
    {
      // Allocates one status key per cone, as counted at the moment of the call.
      stakey[] skn ; int _numcone;
      handle_res(MSK_XX_getnumcone(native_task,out _numcone));
      skn = new stakey[_numcone];
      handle_res(MSK_XX_getskn(native_task,whichsol,skn));
      return skn;
    }
    /// <summary>
    /// skx must match the variable count; a null skx skips the check.
    /// </summary>
    public void getskx(soltype whichsol,stakey[] skx)
    {
      int _numvar;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar));
      if (skx != null && skx.Length != _numvar)
        throw new ArrayLengthException("getskx","skx");
      handle_res(MSK_XX_getskx(native_task,whichsol,skx));
    }
    public stakey[] getskx(soltype whichsol)
    {
      // Sizes the variable status keys from a fresh variable-count query.
      stakey[] skx ; int _numvar;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar));
      skx = new stakey[_numvar];
      handle_res(MSK_XX_getskx(native_task,whichsol,skx));
      return skx;
    }
    public void getskxslice(soltype whichsol,int first,int last,stakey[] skx)
    {
      // A non-null skx must hold exactly last minus first keys.
      if (skx != null && skx.Length != ( last - first))
        throw new ArrayLengthException("getskxslice","skx");
      handle_res(MSK_XX_getskxslice(native_task,whichsol,first,last,skx));
    }
    public stakey[] getskxslice(soltype whichsol,int first,int last)
    {
      // Allocates the variable-key slice; first equal to last gives an empty array.
      stakey[] skx = new stakey[last - first];
      handle_res(MSK_XX_getskxslice(native_task,whichsol,first,last,skx));
      return skx;
    }
    /// <summary>
    /// Unlike the status-key getters, a null slc is rejected here, and its length must equal the
    /// constraint count.
    /// </summary>
    public void getslc(soltype whichsol,double[] slc)
    {
      int _numcon;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon));
      if (slc == null)
        throw new ArrayLengthException("getslc","slc");
      if (slc != null && slc.Length != _numcon)
      {
        System.Console.WriteLine("length : {0} / {1}",slc.Length,_numcon);
        throw new ArrayLengthException("getslc","slc");
      }
        
      handle_res(MSK_XX_getslc(native_task,whichsol,slc));
    }
    public double[] getslc(soltype whichsol)
    {
      // Allocates slc to the current constraint count before the native call fills it.
      double[] slc ; int _numcon;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon));
      slc = new double[_numcon];
      handle_res(MSK_XX_getslc(native_task,whichsol,slc));
      return slc;
    }
    public void getslcslice(soltype whichsol,int first,int last,double[] slc)
    {
      // Checks a non-null slc against last minus first and prints both lengths on mismatch; a null
      // slc is passed on unchecked.
      if (slc != null && slc.Length != ( last - first))
      {
        System.Console.WriteLine("length : {0} / {1}",slc.Length,( last - first));
        throw new ArrayLengthException("getslcslice","slc");
      }
        
      handle_res(MSK_XX_getslcslice(native_task,whichsol,first,last,slc));
    }
    public double[] getslcslice(soltype whichsol,int first,int last)
    {
      // Allocates last minus first values; for first 4 and last 9 that is 5 entries.
      double[] slc = new double[last - first];
      handle_res(MSK_XX_getslcslice(native_task,whichsol,first,last,slc));
      return slc;
    }
    public void getslx(soltype whichsol,double[] slx)
    {
      int _numvar;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar));
      // A null slx is rejected, and a non-null one must match the variable count.
      if (slx == null)
        throw new ArrayLengthException("getslx","slx");
      if (slx != null && slx.Length != _numvar)
      {
        System.Console.WriteLine("length : {0} / {1}",slx.Length,_numvar);
        throw new ArrayLengthException("getslx","slx");
      }
        
      handle_res(MSK_XX_getslx(native_task,whichsol,slx));
    }
    public double[] getslx(soltype whichsol)
    {
      // Sizes slx from a variable-count query made just before the fetch.
      double[] slx ; int _numvar;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar));
      slx = new double[_numvar];
      handle_res(MSK_XX_getslx(native_task,whichsol,slx));
      return slx;
    }
    public void getslxslice(soltype whichsol,int first,int last,double[] slx)
    {
      // A non-null slx must hold last minus first entries; a null one goes to the native call
      // unchecked.
      if (slx != null && slx.Length != ( last - first))
      {
        System.Console.WriteLine("length : {0} / {1}",slx.Length,( last - first));
        throw new ArrayLengthException("getslxslice","slx");
      }
        
      handle_res(MSK_XX_getslxslice(native_task,whichsol,first,last,slx));
    }
    public double[] getslxslice(soltype whichsol,int first,int last)
    {
      // Allocates the slice to last minus first, which must not be negative.
      double[] slx = new double[last - first];
      handle_res(MSK_XX_getslxslice(native_task,whichsol,first,last,slx));
      return slx;
    }
    public void getsnx(soltype whichsol,double[] snx)
    {
      int _numvar;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar));
      // snx follows the slx rules: it must be non-null and as long as the variable count.
      if (snx == null)
        throw new ArrayLengthException("getsnx","snx");
      if (snx != null && snx.Length != _numvar)
      {
        System.Console.WriteLine("length : {0} / {1}",snx.Length,_numvar);
        throw new ArrayLengthException("getsnx","snx");
      }
        
      handle_res(MSK_XX_getsnx(native_task,whichsol,snx));
    }
    public double[] getsnx(soltype whichsol)
    {
      // Allocates one snx value per variable.
      double[] snx ; int _numvar;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar));
      snx = new double[_numvar];
      handle_res(MSK_XX_getsnx(native_task,whichsol,snx));
      return snx;
    }
    public void getsnxslice(soltype whichsol,int first,int last,double[] snx)
    {
      // A non-null snx must hold last minus first entries; on mismatch both lengths are printed
      // before throwing.
      if (snx != null && snx.Length != ( last - first))
      {
        System.Console.WriteLine("length : {0} / {1}",snx.Length,( last - first));
        throw new ArrayLengthException("getsnxslice","snx");
      }
        
      handle_res(MSK_XX_getsnxslice(native_task,whichsol,first,last,snx));
    }
    public double[] getsnxslice(soltype whichsol,int first,int last)
    {
      // Allocates the snx slice and lets the native call fill it.
      double[] snx = new double[last - first];
      handle_res(MSK_XX_getsnxslice(native_task,whichsol,first,last,snx));
      return snx;
    }
    public void getsolsta(soltype whichsol,out solsta solutionsta)
    {
      // Reads the solution status for the solution chosen by whichsol.
      handle_res(MSK_XX_getsolsta(native_task,whichsol,out solutionsta));
    }
    public solsta getsolsta(soltype whichsol)
    {
      solsta solutionsta;
      handle_res(MSK_XX_getsolsta(native_task,whichsol,out solutionsta));
      return solutionsta;
    }
    /// <summary>
    /// Any of the eleven arrays may be null, which skips its check; non-null ones must match their
    /// count. skc, xc, y, slc and suc follow the constraint count; skx, xx, slx, sux and snx follow
    /// the variable count; skn follows the cone count.
    /// </summary>
    public void getsolution(soltype whichsol,out prosta problemsta,out solsta solutionsta,stakey[] skc,stakey[] skx,stakey[] skn,double[] xc,double[] xx,double[] y,double[] slc,double[] suc,double[] slx,double[] sux,double[] snx)
    {
      int _numcon;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon));
      // Checks run in parameter order, so when several arrays are wrong the exception names the
      // first one.
      if (skc != null && skc.Length != _numcon)
        throw new ArrayLengthException("getsolution","skc");
      
      int _numvar;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar));
      if (skx != null && skx.Length != _numvar)
        throw new ArrayLengthException("getsolution","skx");
      
      int _numcone;
      handle_res(MSK_XX_getnumcone(native_task,out _numcone));
      if (skn != null && skn.Length != _numcone)
        throw new ArrayLengthException("getsolution","skn");
      
      int _numcon_xc;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_xc));
      if (xc != null && xc.Length != _numcon_xc)
      {
        System.Console.WriteLine("length : {0} / {1}",xc.Length,_numcon_xc);
        throw new ArrayLengthException("getsolution","xc");
      }
        
      int _numvar_xx;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_xx));
      if (xx != null && xx.Length != _numvar_xx)
      {
        System.Console.WriteLine("length : {0} / {1}",xx.Length,_numvar_xx);
        throw new ArrayLengthException("getsolution","xx");
      }
        
      int _numcon_y;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_y));
      if (y != null && y.Length != _numcon_y)
      {
        System.Console.WriteLine("length : {0} / {1}",y.Length,_numcon_y);
        throw new ArrayLengthException("getsolution","y");
      }
        
      int _numcon_slc;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_slc));
      if (slc != null && slc.Length != _numcon_slc)
      {
        System.Console.WriteLine("length : {0} / {1}",slc.Length,_numcon_slc);
        throw new ArrayLengthException("getsolution","slc");
      }
        
      int _numcon_suc;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_suc));
      if (suc != null && suc.Length != _numcon_suc)
      {
        System.Console.WriteLine("length : {0} / {1}",suc.Length,_numcon_suc);
        throw new ArrayLengthException("getsolution","suc");
      }
        
      int _numvar_slx;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_slx));
      if (slx != null && slx.Length != _numvar_slx)
      {
        System.Console.WriteLine("length : {0} / {1}",slx.Length,_numvar_slx);
        throw new ArrayLengthException("getsolution","slx");
      }
        
      int _numvar_sux;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_sux));
      if (sux != null && sux.Length != _numvar_sux)
      {
        System.Console.WriteLine("length : {0} / {1}",sux.Length,_numvar_sux);
        throw new ArrayLengthException("getsolution","sux");
      }
        
      int _numvar_snx;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_snx));
      if (snx != null && snx.Length != _numvar_snx)
      {
        System.Console.WriteLine("length : {0} / {1}",snx.Length,_numvar_snx);
        throw new ArrayLengthException("getsolution","snx");
      }
        
      // One native call fills every array in place and writes both statuses through the out
      // parameters.
      handle_res(MSK_XX_getsolution(native_task,whichsol,out problemsta,out solutionsta,skc,skx,skn,xc,xx,y,slc,suc,slx,sux,snx));
    }
    /// <summary>
    /// Returns 13 values; C# nests everything past the seventh element, so y, slc, suc, slx, sux
    /// and snx sit in the inner tuple, and Item8 reaches y.
    /// </summary>
    public System.ValueTuple<prosta,solsta,stakey[],stakey[],stakey[],double[],double[],System.ValueTuple<double[],double[],double[],double[],double[],double[]>> getsolution(soltype whichsol)
    {
      prosta problemsta;
      solsta solutionsta;
      stakey[] skc;
      stakey[] skx;
      stakey[] skn;
      double[] xc;
      double[] xx;
      double[] y;
      double[] slc;
      double[] suc;
      double[] slx;
      double[] sux;
      double[] snx;
      
      // Each array is sized from its own count query, made just before it is allocated, so all
      // arrays are sized before the single fetch.
      int _numcon_skc;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_skc));
      skc = new stakey[_numcon_skc];
      
      int _numvar_skx;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_skx));
      skx = new stakey[_numvar_skx];
      
      int _numcone_skn;
      handle_res(MSK_XX_getnumcone(native_task,out _numcone_skn));
      skn = new stakey[_numcone_skn];
      
      int _numcon_xc;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_xc));
      xc = new double[_numcon_xc];
      
      int _numvar_xx;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_xx));
      xx = new double[_numvar_xx];
      
      int _numcon_y;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_y));
      y = new double[_numcon_y];
      
      int _numcon_slc;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_slc));
      slc = new double[_numcon_slc];
      
      int _numcon_suc;
      handle_res(MSK_XX_getnumcon(native_task,out _numcon_suc));
      suc = new double[_numcon_suc];
      
      int _numvar_slx;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_slx));
      slx = new double[_numvar_slx];
      
      int _numvar_sux;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_sux));
      sux = new double[_numvar_sux];
      
      int _numvar_snx;
      handle_res(MSK_XX_getnumvar(native_task,out _numvar_snx));
      snx = new double[_numvar_snx];
      // The statuses come back through out parameters, while the arrays allocated above are filled
      // in place.
      handle_res(MSK_XX_getsolution(native_task,whichsol,out problemsta,out solutionsta,skc,skx,skn,xc,xx,y,slc,suc,slx,sux,snx));
      return (problemsta,solutionsta,skc,skx,skn,xc,xx,y,slc,suc,slx,sux,snx);
    }
    public void getsolutioninfo(soltype whichsol,out double pobj,out double pviolcon,out double pviolvar,out double pviolbarvar,out double pviolcone,out double pviolitg,out double dobj,out double dviolcon,out double dviolvar,out double dviolbarvar,out double dviolcone)
    {
      // Passes eleven out variables straight through; their order matches the native call's
      // argument order.
      handle_res(MSK_XX_getsolutioninfo(native_task,whichsol,out pobj,out pviolcon,out pviolvar,out pviolbarvar,out pviolcone,out pviolitg,out dobj,out dviolcon,out dviolvar,out dviolbarvar,out dviolcone));
    }
    /// <summary>
    /// Eleven values: pobj to dobj fill the outer seven slots, and dviolcon, dviolvar, dviolbarvar
    /// and dviolcone fill the nested tuple.
    /// </summary>
    public System.ValueTuple<double,double,double,double,double,double,double,System.ValueTuple<double,double,double,double>> getsolutioninfo(soltype whichsol)
    {
      double pobj;
      double pviolcon;
      double pviolvar;
      double pviolbarvar;
      double pviolcone;
      double pviolitg;
      double dobj;
      double dviolcon;
      double dviolvar;
      double dviolbarvar;
      double dviolcone;
      handle_res(MSK_XX_getsolutioninfo(native_task,whichsol,out pobj,out pviolcon,out pviolvar,out pviolbarvar,out pviolcone,out pviolitg,out dobj,out dviolcon,out dviolvar,out dviolbarvar,out dviolcone));
      return (pobj,pviolcon,pviolvar,pviolbarvar,pviolcone,pviolitg,dobj,dviolcon,dviolvar,dviolbarvar,dviolcone);
    }
    public void getsolutioninfonew(soltype whichsol,out double pobj,out double pviolcon,out double pviolvar,out double pviolbarvar,out double pviolcone,out double pviolacc,out double pvioldjc,out double pviolitg,out double dobj,out double dviolcon,out double dviolvar,out double dviolbarvar,out double dviolcone,out double dviolacc)
    {
      // Like getsolutioninfo, but adds pviolacc, pvioldjc and dviolacc, giving fourteen out values
      // in native argument order.
      handle_res(MSK_XX_getsolutioninfonew(native_task,whichsol,out pobj,out pviolcon,out pviolvar,out pviolbarvar,out pviolcone,out pviolacc,out pvioldjc,out pviolitg,out dobj,out dviolcon,out dviolvar,out dviolbarvar,out dviolcone,out dviolacc));
    }
    /// <summary>
    /// Fourteen values split seven and seven: pobj through pvioldjc sit in the outer tuple, and
    /// pviolitg through dviolacc in the nested one, so Item8 is pviolitg.
    /// </summary>
    public System.ValueTuple<double,double,double,double,double,double,double,System.ValueTuple<double,double,double,double,double,double,double>> getsolutioninfonew(soltype whichsol)
    {
      double pobj;
      double pviolcon;
      double pviolvar;
      double pviolbarvar;
      double pviolcone;
      double pviolacc;
      double pvioldjc;
      double pviolitg;
      double dobj;
      double dviolcon;
      double dviolvar;
      double dviolbarvar;
      double dviolcone;
      double dviolacc;
      handle_res(MSK_XX_getsolutioninfonew(native_task,whichsol,out pobj,out pviolcon,out pviolvar,out pviolbarvar,out pviolcone,out pviolacc,out pvioldjc,out pviolitg,out dobj,out dviolcon,out dviolvar,out dviolbarvar,out dviolcone,out dviolacc));
      return (pobj,pviolcon,pviolvar,pviolbarvar,pviolcone,pviolacc,pvioldjc,pviolitg,dobj,dviolcon,dviolvar,dviolbarvar,dviolcone,dviolacc);
    }
  }



}
