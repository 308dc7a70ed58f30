/*
 * Wraps one native task handle from the evnerel3_1 library in a managed object. The constructor
 * passes the handle exposed by an EvnerelEnv to MSK_maketask and stores the returned task handle
 * in _task. It then allocates one handler slot per stream kind and calls MSK_linkfunctotaskstream
 * for the log stream with zero handle and function pointers. Each native entry point takes a
 * handle first and returns a reskeye, and the count wrappers throw EvnerelError for any value
 * other than reskeye.ok. The progress, nonlinear and stream handler setters detach the previous
 * handler before attaching the new one, and the finalizer hands the task handle back to
 * MSK_deletetask.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace evnerel
{
/* EvnerelTaks class */
public sealed class EvnerelTask
{
    //----------------------------
    //
    // members
    //
    //----------------------------
    private EvnerelEnv   _env;
    /// <summary>
    /// Native task handle. MSK_maketask writes it in the constructor through an out argument, and
    /// it is then passed as the first argument to the native calls made on this task. The Task
    /// property hands out the raw value, and the finalizer gives the field itself to MSK_deletetask
    /// by reference.
    /// </summary>
    private IntPtr     _task;
    /// <summary>
    /// Nonlinear handler currently attached to this task, or null. It changes only through the
    /// NonlinearCB setter, which calls _disconnect on the old handler before anything else happens.
    /// </summary>
    private EvnerelNL    nlCB;    
    /// <summary>
    /// Progress handler currently attached, or null. It is swapped only through ProgressCB, which
    /// uses the same disconnect, clear, connect, store order as the other handler setters.
    /// </summary>
    private EvnerelProgress   pgsCB;
    /// <summary>
    /// One handler slot per stream kind, sized in the constructor from dimconkeye.stream_max and
    /// indexed by casting a streamkeye to int. A streamkeye whose integer value is negative or at
    /// least that length makes get_streamCB and set_streamCB throw IndexOutOfRangeException.
    /// </summary>
    private EvnerelStream[] strmCB;
        
    // Imports
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_maketask(IntPtr env, int maxnumcon, int maxnumvar, 
                         out IntPtr task);

    /// <summary>
    /// Takes a stream selector and two raw pointers, an opaque handle and a function pointer, both
    /// passed through unchanged. The constructor calls it with IntPtr.Zero for both, and only for
    /// the log stream.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_linkfunctotaskstream(IntPtr task,streamkeye whichstream, IntPtr handle, IntPtr func);

    /// <summary>
    /// The handle parameter is declared ref, so the native side receives the address of the
    /// caller's variable rather than a copy of its value. Whatever it writes there lands directly
    /// in that variable; the finalizer passes _task itself.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_deletetask(ref IntPtr task);
    
    /// <summary>
    /// Unlike the other imports, this one takes the environment handle rather than a task handle.
    /// Its result goes into caller-owned storage: the caller must be in an unsafe context and pass
    /// the address of a restpekeye variable.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getresponseclass(IntPtr env,reskeye r,restpekeye* rc);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_initbasissolve(IntPtr task);
    
    /// <summary>
    /// numnz is a raw int pointer, while sub and val are managed arrays. int[] and double[] are
    /// blittable, so the marshaler pins them and passes their memory whole. Their length is
    /// therefore whatever the caller allocated, not a value read from numnz.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_solvewithbasis(IntPtr task, int transp, int* numnz,
                               [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] sub,
                               [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] val);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_append(IntPtr task, acckey iscon,
                                   int num);

    /// <summary>
    /// sub is tied to num through SizeParamIndex=2, counting parameters from zero with the task
    /// handle at 0, iscon at 1 and num at 2.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_remove(IntPtr task, acckey iscon, int num,
                              [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] sub);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_appendcone(IntPtr task, conetpekeye conetype,
                                   double conepar, int nummem,  
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] submem);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_removecone(IntPtr task, int k); 

    /// <summary>
    /// SizeParamIndex counts parameters from zero, so index 1 here is num. The index guides the
    /// marshaler only when arrays come back from native memory. Managed arrays handed in, like
    /// these blittable ones, are pinned and passed at their full length, so each must already hold
    /// every entry the native side reads.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_appendvars(IntPtr task, int num,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] cval, 
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] aptrb,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] aptre, 
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] asub, 
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] aval, 
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] boundkeye [] bkx,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] blx,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] bux);

    /// <summary>
    /// Parameter layout matches MSK_appendvars without the cval array. aptrb, aptre, asub and aval
    /// are tied to num at index 1, and each is passed pinned and whole.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_appendcons(IntPtr task, int num,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] aptrb,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] aptre,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] asub,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] aval,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] boundkeye [] bkc,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] blc,
                                   [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] buc);

    /// <summary>
    /// str is a StringBuilder used as an output buffer. With CharSet.Ansi the marshaler hands the
    /// native side an ANSI buffer sized from the builder's capacity, then copies the text back into
    /// the builder after the call. The caller must set a large enough capacity before calling.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_bktostr(IntPtr task,boundkeye bk,StringBuilder str);

    /// <summary>
    /// lower and finite are plain ints rather than bool, so callers pass integer flags directly and
    /// no boolean marshaling takes place.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_chgbound(IntPtr task, acckey con, int i, int lower, int finite, double value);

    /// <summary>
    /// Same StringBuilder output pattern as MSK_bktostr: the builder's capacity decides how much
    /// room the native side gets.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_conetypetostr(IntPtr task, conetpekeye conetype, StringBuilder str);

    /// <summary>
    /// aij is a pointer to a caller-owned double, which is why the import is unsafe. A caller takes
    /// the address of a local with &amp;, as getnumcon does with its int.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getaij(IntPtr task, int i, int j, double* aij);

    /// <summary>
    /// Four int range bounds go by value and one int pointer receives the count, so a caller needs
    /// one local int whose address it passes.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getapiecenumnz(IntPtr task, int firsti, int lasti, int firstj, int lastj, int* numnz);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getavecnumnz(IntPtr task,acckey isrow,int i,int * nzj); 

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getavec(IntPtr task,
                                acckey isrow,int i,int* nzi,
                                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] subi,
                                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] double [] vali);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getaslicenumnz(IntPtr task, acckey iscon, int first, int last, int * numnz);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getaslice(IntPtr task, acckey iscon, int first, int last, 
                                      int maxnumnz, int* surp,
                                      [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int [] ptrb,
                                      [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int [] ptre,
                                      [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int [] sub,
                                      [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] val);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getaslicetrip(IntPtr task, acckey iscon, int first, int last, 
                                      int maxnumnz, int* surp,
                                      [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int [] subi,
                                      [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int [] subj,
                                      [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] val);

    /// <summary>
    /// Three pointer parameters, for the bound key and the two bound values. Each must point at
    /// storage that stays valid and unmoved for the duration of the call, such as a stack local.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getbound(IntPtr task,acckey iscon,int i,boundkeye * bk,double * bl,double * bu);

    /// <summary>
    /// bk, bl and bu name index 3, which is last, counting the task handle as 0. Being blittable,
    /// these arrays are pinned and passed whole rather than trimmed to that count.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_getboundslice(IntPtr task,
					  acckey iscon, int first, int last,
					  [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] boundkeye [] bk,
					  [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] bl,
					  [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] bu);

    /// <summary>
    /// Same parameter layout as MSK_getboundslice: a selector, a first and last index, then the
    /// bound key array followed by the two double arrays.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putboundslice(IntPtr task, acckey con, 
		       int first, int last,
		       [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] boundkeye [] bk,
		       [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] bl,
		       [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] bu);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_getc(IntPtr task,
				 [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] c);

    /// <summary>
    /// P/Invoke binds arguments by position, not by name. The two enum pointers and the eleven
    /// arrays that follow must keep exactly this order to line up with the native signature.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getsolutionincallback(IntPtr task,callbackkeye where, soltpekeye whichsol, 
					prostakeye * prosta, solstakeye * solsta,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] stakeye [] skc,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] stakeye [] skx,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] stakeye [] skn,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] xc,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] xx,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] y,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] slc,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] suc,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] slx,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] sux,
					[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] snx);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getcfix(IntPtr task,double * cfix);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getcone(IntPtr task, int k, conetpekeye * conetype, double * conepar, int * nummem,
			[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]int [] submem);

    /// <summary>
    /// Same first five parameters as MSK_getcone, without the trailing member array, so it can be
    /// called without allocating one.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getconeinfo(IntPtr task, int k, conetpekeye * conetype, double * conepar, int * nummem);

    /// <summary>
    /// c is tied to index 2, the last parameter, counting the task handle as 0, iscon is absent
    /// here so first is 1.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_getcslice(IntPtr task, int first,int last,
					  [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] double [] c);	

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getdouinf(IntPtr task,dinfkeye whichdinf,
			double * dvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getdouparam(IntPtr task,dparkeye param,double * parvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getdualobj(IntPtr task, soltpekeye whichsol, double * dualobj);

    /// <summary>
    /// infname is converted to a temporary null-terminated ANSI copy that lives only for the call,
    /// so the native side cannot keep that pointer. The int pointer must address caller storage.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getinfindex(IntPtr task, infkeye inftype, 
			[MarshalAs(UnmanagedType.LPStr)] string infname, 
			int * infindex);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getintinf(IntPtr task,iinfkeye whichiinf,
			int * ivalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getintparam(IntPtr task,iparkeye param, int * parvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getmaxnamelen(IntPtr task,int * maxlen);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getmaxnumanz(IntPtr task,int * maxnumanz);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getmaxnumcon(IntPtr task,int * maxnumcon);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getmaxnumvar(IntPtr task,int * maxnumvar);

    /// <summary>
    /// The getna and putna imports select a value by a string name instead of a key enum. Each name
    /// is marshaled as a temporary ANSI string, and characters outside the system code page do not
    /// pass through unchanged.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnadouinf(IntPtr task,
			[MarshalAs(UnmanagedType.LPStr)] string whichdinf, 
			double * dvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnadouparam(IntPtr task, 
			  [MarshalAs(UnmanagedType.LPStr)]
			  string paramname, double * parvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnaintinf(IntPtr task, 
		[MarshalAs(UnmanagedType.LPStr)] 
			string whichiinf, 
		int * ivalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnaintparam(IntPtr task, 
		[MarshalAs(UnmanagedType.LPStr)]
		string paramname, int * parvalue);

    /// <summary>
    /// name is a caller-sized output buffer, and maxlen is passed as a separate int. The caller has
    /// to keep the builder's capacity consistent with maxlen, because the marshaler only knows the
    /// capacity.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getname(IntPtr task,proitmkeye whichitem,int i,int maxlen,int *len, StringBuilder name);

    /// <summary>
    /// item is a plain int here, unlike the proitmkeye taken by MSK_getname and MSK_putname. Two
    /// int pointers need caller-owned storage.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnameindex(IntPtr task,int item, 
			[MarshalAs(UnmanagedType.LPStr)]
			string name, int * asgn, int *index);

    /// <summary>
    /// Combines a name marshaled in as ANSI with a StringBuilder output buffer. maxlen and the
    /// builder's capacity must agree, as in MSK_getname.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnastrparam(IntPtr task,
			  [MarshalAs(UnmanagedType.LPStr)]
			  string paramname,
				      int maxlen, int * len,
				      StringBuilder parvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumanz(IntPtr task,int * numanz);

    /// <summary>
    /// Backs getnumcon, which passes the address of a stack local here.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumcon(IntPtr task,int * numcon);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumcone(IntPtr task,int * numcone);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumconemem(IntPtr task,int k,int * nummem);
    
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumintvar(IntPtr task,int * numintvar);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumparam(IntPtr task,partpekeye partype,int * numparam);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumqconnz(IntPtr task, int i, int * numqcnz);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumqobjnz(IntPtr task, int * numqonz);

    /// <summary>
    /// Backs getnumvar, with the same stack-local pattern as MSK_getnumcon.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getnumvar(IntPtr task,int * numvar);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getobjname(IntPtr task,int maxlen,int * len,StringBuilder objname);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getprimalobj(IntPtr task, soltpekeye whichsol, double * primalobj);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getprobtype(IntPtr task,int * probtype);

    /// <summary>
    /// The four arrays are tied to maxnumqcnz at index 2, counting the task handle as 0 and k as 1.
    /// qcsurp is a separate int pointer with its own caller-owned storage.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getqconk(IntPtr task,int k,int maxnumqcnz,
				     int * qcsurp,
				     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] numqcnz,
				     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] qcsubi,
			 	     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] qcsubj,
			 	     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] double [] qcval);

    /// <summary>
    /// Same array layout as MSK_getqconk without the index k, so the four arrays are tied to
    /// maxnumqonz at index 1.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getqobj(IntPtr task,int maxnumqonz,int * qosurp,
				    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] numqonz,
				    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] qosubi,
				    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] qosubj,
			            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] qoval);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getqobjij(IntPtr task, int i, int j, double * qoij);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getsolution(IntPtr task,soltpekeye whichsol,
				        prostakeye * prosta,solstakeye * solsta,
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] stakeye [] skc, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] stakeye [] skx, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] stakeye [] skn, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] xc, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] xx, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] y, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] slc, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] suc, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] slx, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] sux, 
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=8)] double [] snx);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getsolutioni(IntPtr task,int iscon,int i,soltpekeye whichsol,stakeye * sk,
				         double * x,double * sl,double * su,double * sn);

    /// <summary>
    /// Eleven pointer parameters, two for enum statuses and nine for doubles, each needing its own
    /// caller-owned variable whose address the unsafe caller takes with &amp;.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getsolutioninf(IntPtr task,soltpekeye whichsol,
					   prostakeye * prosta,solstakeye * solsta,
		                           double * primalobj,
                                           double * maxpbi, double * maxpcni, double * maxpeqi, double * maxinti,
				           double * dualobj,
                                           double * maxdbi, double * maxdcni, double * maxdeqi);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_getsolutionslice(IntPtr task, soltpekeye whichsol, solitmkeye solitem, int first, int last,
				        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] values);

    /// <summary>
    /// sparkeye selects the parameter, and parvalue is a StringBuilder output buffer whose capacity
    /// the caller must size to match maxlen.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getstrparam(IntPtr task,sparkeye param,int maxlen,int * len,StringBuilder parvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getsymbcon(
		IntPtr task,int i,
		int maxlen, StringBuilder name, 
	        int * value);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_gettaskname(IntPtr task,int maxlen,int * len, StringBuilder taskname);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_getvartype(IntPtr task, int j, vartpekeye * vartype);

    /// <summary>
    /// vartype is an int array here, while MSK_getvartype and MSK_putvartype use vartpekeye; subj
    /// and vartype are tied to num at index 1.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_getvartypelist(IntPtr task, int num,
                                          [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] subj, 
                                          [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] vartype);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_inputdata(IntPtr task,int maxnumcon, 
                                      int maxnumvar,
                                      int numcon, int numvar,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] double [] c, double cfix,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] int [] aptrb,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] int [] aptre,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] int [] asub,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] double [] aval,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] boundkeye [] bkc,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] double [] blc,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] double [] buc,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] boundkeye [] bkx,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] double [] blx,
                                     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] double [] bux);

    /// <summary>
    /// The dparkeye result is received through a pointer, so the caller supplies the address of a
    /// local of that enum type. MSK_isintparname and MSK_isstrparname follow the same shape with
    /// their own enum types.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_isdouparname(IntPtr task, 
			     [MarshalAs(UnmanagedType.LPStr)] 
			     string parname,
			     dparkeye * param);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_isintparname(IntPtr task, 
                                    [MarshalAs(UnmanagedType.LPStr)] 
	                            string parname,
				    iparkeye * param);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_isstrparname(IntPtr task, 
                                     [MarshalAs(UnmanagedType.LPStr)] 
			             string parname,
				     sparkeye * param);


    /// <summary>
    /// Takes only the task handle and returns a reskeye, with no other arguments.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_optimize(IntPtr task);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_probtypetostr(IntPtr task,protpekeye probtype,StringBuilder str);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_prostatostr(IntPtr task, prostakeye prosta,StringBuilder str);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putaij(IntPtr task, int i, int j, double aij);

    /// <summary>
    /// subi, subj and valij are parallel arrays tied to num through index 1. Entry k of each forms
    /// one triple, so all three need at least num entries.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putaijlist(IntPtr task, int num,
                                  [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] subi,
                                  [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] subj,
                                  [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] valij);

    /// <summary>
    /// subi and vali are tied to nzi at index 3, counting the task handle as 0, isrow as 1 and j as
    /// 2.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putavec(IntPtr task,
                                acckey isrow,int j, int nzi,
                                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int [] subi, 
                                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double [] vali);

    /// <summary>
    /// All five arrays are tied to num at index 2, after the task handle and isrow.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putaveclist(IntPtr task, acckey isrow, int num, 
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] 
			       int [] sub,
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] 
			       int [] ptrb,
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] 
			       int [] ptre,
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] 
			       int [] asub,
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] 
			       double [] aval);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putbound(IntPtr task, acckey iscon, int i, boundkeye bk, double bl, double bu);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putboundlist(IntPtr task, acckey iscon, 
		    int num,
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] 
			    int [] sub, 
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] 
			    boundkeye [] bk,
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] 
			    double [] bl,
		    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] 
			    double [] bu);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putcfix(IntPtr task, double cfix);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putcj(IntPtr task, int j,double cj);

    /// <summary>
    /// subj and val are parallel arrays tied to num at index 1.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putclist(IntPtr task,int num,
				[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] 
				int [] subj, 
				[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] 
				double [] val);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putcone(IntPtr task, int k, conetpekeye conetype,
				    double conepar, int nummem,
				    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] 
				    int [] submem);
 
   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putdouparam(IntPtr task, dparkeye param, double parvalue);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putintparam(IntPtr task, iparkeye param, int parvalue);

   /// <summary>
   /// The five MSK_putmaxnum imports each pass one int by value, while MSK_resizetask takes five
   /// such ints in a single call.
   /// </summary>
   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putmaxnumcon(IntPtr task,int maxnumcon);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putmaxnumcone(IntPtr task,int maxnumcone);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putmaxnumvar(IntPtr task,int maxnumvar);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putmaxnumanz(IntPtr task,int maxnumanz);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putmaxnumqnz(IntPtr task, int maxnumqnz);
 
   /// <summary>
   /// Name-keyed setters: the parameter name and, for MSK_putnastrparam, the value travel as
   /// temporary ANSI strings, and numeric values go by value.
   /// </summary>
   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putnadouparam(IntPtr task,
			  [MarshalAs(UnmanagedType.LPStr)] string paramname,
		          double parvalue);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putnaintparam(IntPtr task, 
			 [MarshalAs(UnmanagedType.LPStr)] string paramname,
			 int parvalue);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putname(IntPtr task,proitmkeye whichitem,int i, 
		        [MarshalAs(UnmanagedType.LPStr)] string name);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putnastrparam(IntPtr task,
			[MarshalAs(UnmanagedType.LPStr)] string paramname, 
			[MarshalAs(UnmanagedType.LPStr)] string parvalue);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putobjname(IntPtr task,
			  [MarshalAs(UnmanagedType.LPStr)] string objname);

   [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
   private static extern 
   reskeye MSK_putparam(IntPtr task,
			[MarshalAs(UnmanagedType.LPStr)] string parname, 
			[MarshalAs(UnmanagedType.LPStr)] string parvalue);
 
    /// <summary>
    /// Four parallel arrays tied to numqcnz at index 1. qcsubk adds a per-entry index that
    /// MSK_putqconk instead takes once as k.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putqcon(IntPtr task,int numqcnz,
                                    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] qcsubk,
                                    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] qcsubi,
                                    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] qcsubj,
				    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] qcval);

    /// <summary>
    /// k is a single index; the three parallel arrays are tied to numqcnz at index 2.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putqconk(IntPtr task,int k,int numqcnz,
				     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] qcsubi,
				     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int [] qcsubj,
			 	     [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] double [] qcval);

    /// <summary>
    /// Three parallel arrays tied to numqonz at index 1, in the same triple layout as
    /// MSK_putaijlist.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putqobj(IntPtr task,int numqonz,
				    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] qosubi,
				    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] qosubj,
                                    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] double [] qoval);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putqobjij(IntPtr task,int i, int j,double qoij);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putsolution(IntPtr task,soltpekeye whichsol,
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] stakeye [] skc, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] stakeye [] skx, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] stakeye [] skn, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] xc, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] xx, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] y, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] slc, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] suc, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] slx, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] sux, 
					    [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] double [] snx);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putstrparam(IntPtr task,sparkeye param,
                       [MarshalAs(UnmanagedType.LPStr)] string parvalue);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_puttaskname(IntPtr task,
			    [MarshalAs(UnmanagedType.LPStr)] string taskname);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putvartype(IntPtr task, int j, vartpekeye vartype);

    /// <summary>
    /// subj and vartype are parallel int arrays tied to num at index 1. The element type is int,
    /// not vartpekeye, so no enum conversion happens on the way in.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_putvartypelist(IntPtr task, int num, 
                              [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] subj,
                              [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int [] vartype);

    /// <summary>
    /// filename is marshaled as ANSI, so a path containing characters outside the system code page
    /// does not reach the native side unchanged.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_readdata(IntPtr task,
			 [MarshalAs(UnmanagedType.LPStr)] string filename);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_readparamfile(IntPtr task);

    /// <summary>
    /// whichsol is a plain int here, whereas MSK_getsolution and MSK_getsolutionslice take a
    /// soltpekeye.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_readsolution(IntPtr task,int whichsol,
			 [MarshalAs(UnmanagedType.LPStr)] string filename);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_readsummary(IntPtr task,int whichstream);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_resizetask(IntPtr task,int maxnumcon,
                              int maxnumvar,
                              int maxnumcone,
                              int maxnumanz,
                              int maxnumqnz);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_setdefaults(IntPtr task);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_sktostr(IntPtr task,int sk,StringBuilder str);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_solstatostr(IntPtr task,
			    solstakeye solsta, StringBuilder str);

    /// <summary>
    /// isdef is an int pointer rather than a bool, so the caller reads an integer from its own
    /// local after the call.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_solutiondef(IntPtr task,int whichsol,int * isdef);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_deletesolution(IntPtr task,int whichsol);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_undefsolution(IntPtr task,int whichsol);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_startstat(IntPtr task);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_stopstat(IntPtr task);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_appendstat(IntPtr task);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_solutionsummary(IntPtr task,streamkeye whichstream
			    );

    /// <summary>
    /// The result pointer is int rather than conetpekeye, so callers receive a raw integer.
    /// MSK_strtosk likewise uses int for the status key.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_strtoconetype(IntPtr task,
			  [MarshalAs(UnmanagedType.LPStr)] string str, 
			  int * conetype);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private unsafe static extern 
    reskeye MSK_strtosk(IntPtr task, 
			[MarshalAs(UnmanagedType.LPStr)] string str, 
			int * sk);

    /// <summary>
    /// Output file paths are marshaled as temporary ANSI strings, like the read imports.
    /// </summary>
    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_writedata(IntPtr task,
		    [MarshalAs(UnmanagedType.LPStr)] string filename);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_writeparamfile(IntPtr task,
			   [MarshalAs(UnmanagedType.LPStr)] string filename);

    [DllImport("evnerel3_1", CharSet=CharSet.Ansi)]
    private static extern 
    reskeye MSK_writesolution(IntPtr task,int whichsol,
			   [MarshalAs(UnmanagedType.LPStr)] string filename);
 
    
   
    //----------------------------
    //
    // counts
    //
    //----------------------------
    public unsafe void getnumcon(out int numcon)
    {
        // The initial value is irrelevant. Only its address goes to the native call, and it
        // reaches numcon only after the result check passes.
        int n;
        // &n needs no fixed statement, because n is a stack local that the garbage collector never
        // moves.
        reskeye res = MSK_getnumcon(_task,&n);
        // If the call fails, the throw leaves the method before numcon is written. Because out
        // arguments are passed by reference, the caller's variable keeps whatever value it held
        // before.
        if (res != reskeye.ok)
            throw new EvnerelError(res);
        numcon = n;
    }

    /// <summary>
    /// Same pattern as getnumcon: read into a stack local, throw EvnerelError on any result other
    /// than ok, and copy into the out parameter only on success.
    /// </summary>
    public unsafe void getnumvar(out int numvar)
    {
        // The address of this local goes to MSK_getnumvar, and numvar receives the value only
        // after the result check.
        int n;
        reskeye res = MSK_getnumvar(_task,&n);
        if (res != reskeye.ok)
            throw new EvnerelError(res);
        numvar = n;
    }

    //----------------------------
    //
    // callbacks interface
    //
    //----------------------------
    public EvnerelProgress ProgressCB { 
	get  {
	    // Returns the stored handler, or null, without any native call.
	    return pgsCB; 
	}

	set { 
	    // The old handler is detached first, so it is released even if connecting the new one then
	    // throws.
	    if (pgsCB != null) 
		pgsCB._disconnect();
	    pgsCB = null;
	    // Null is allowed and leaves no progress handler connected. A refused handler is not kept.
	    if (value != null) 
		value._connect(this);
	    // Reached only after _connect returns, so the getter never reports a handler whose
	    // connection did not complete.
	    pgsCB = value;
	}
    }

    public EvnerelNL NonlinearCB {
	get {
	    // Returns the stored handler, or null, without consulting the native task.
	    return nlCB;
	}
	set {
	    // The old nonlinear handler is disconnected before the new one is stored, so at most one
	    // is connected to this task. Setting null only disconnects; a refused handler is not kept.
	    if (nlCB != null)
		nlCB._disconnect();
	    // Cleared before connecting, so an exception from value._connect leaves the property
	    // reading null rather than the detached old handler.
	    nlCB = null;
	    if (value != null) 
		value._connect(this);
	    // Stored only once _connect has returned normally.
	    nlCB = value;
	}
    }
    
    public EvnerelStream get_streamCB(streamkeye which)
    { 
        // Reads the slot with no native call. The result is null for a stream that was never given
        // a handler or whose handler was cleared.
        return strmCB[(int) which];
    }

    public void set_streamCB(streamkeye which, EvnerelStream s)
    { 
    	// Unlike the two properties, stream handlers are connected with both the task and the
    	// stream selector, so one handler object learns which slot it serves.
    	if (strmCB[(int) which] != null)
    	    strmCB[(int) which]._disconnect();
    	// The old stream handler is disconnected before the new one is stored, so at most one
    	// handler per stream stays connected to this task. Passing null only clears the slot, and
    	// a refused handler is not kept.
    	strmCB[(int) which] = null;
    	// Null skips _connect entirely, so passing null leaves the slot empty and connects
    	// nothing.
    	if (s != null)
    	    s._connect(this,which);
    	// Stored only after _connect returns, matching the order used by ProgressCB and
    	// NonlinearCB.
    	strmCB[(int) which] = s;
    }

    //----------------------------
    //
    // EvnerelTask constructor
    //
    //----------------------------
    public EvnerelTask(EvnerelEnv env, int maxnumcon, int maxnumvar)
    { 
        // Kept so the Env property can return it; its Env member supplies the native environment
        // handle given to MSK_maketask.
        _env  = env;
        reskeye res;
        // The native call writes the task handle into _task through the out parameter. Any result
        // other than ok throws EvnerelError, so the callback fields below are never set on a task
        // that failed to be created.
        res = MSK_maketask(_env.Env,maxnumcon,maxnumvar,out _task);
        // Checked before any other field is set up, so a failed creation throws before strmCB is
        // allocated.
        if (res != reskeye.ok)
            throw new EvnerelError(res);

	// These assignments restate the default null for reference fields, so the object starts with
	// no progress or nonlinear handler.
	nlCB = null;
	pgsCB = null;
	// The array length comes from dimconkeye.stream_max. Every slot starts null until set_streamCB
	// fills it.
	strmCB = new EvnerelStream[(int)dimconkeye.stream_max];
	// Links only the log stream, passing IntPtr.Zero for both the handle and the function pointer.
	// The other stream kinds are left as MSK_maketask created them.
	res = MSK_linkfunctotaskstream(_task,streamkeye.log,IntPtr.Zero,IntPtr.Zero);
	
    }
    
	
    //----------------------------
    //
    // EvnerelTask cleanup
    //
    //----------------------------
    ~EvnerelTask() 
    { // delete obj
        // Runs on the finalizer thread at an unspecified time after the object becomes
        // unreachable. Passing _task by reference lets the native call read and change the field
        // itself.
        MSK_deletetask(ref _task);
    }
    


    //----------------------------
    //
    //public properties Env
    //
    //----------------------------
    public EvnerelEnv Env 
    {
        // Returns the environment object given to the constructor, and it does not change
        // afterwards.
        get { return _env; }
    }

    
    //----------------------------
    //
    // public properties Task
    //
    //----------------------------
    public IntPtr Task 
    {
        // Exposes the raw native handle. Holding the IntPtr does not keep this object alive, so
        // once the object is unreachable the finalizer may delete the task while that pointer is
        // still in use.
        get { return _task; }
    }
    
} // evnerel task

} // namespace evnerel
