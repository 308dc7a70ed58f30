using System;
using evnerel;

namespace evnerel.fusion
{

    /// <summary>
    /// Represents a structured set of integer variables that are conic.
    /// </summary>
    public class IntegerConicVariable : ConicVariable
    {
        /// <summary>
        /// The base constructor runs first, so the variable is fully registered before its entries
        /// are marked integral in the task.
        /// </summary>
        protected internal IntegerConicVariable(Model model_, String name_,
                Set shape_, int[] nativeidxs_,
                int conesize_, int firstcone_, int numcone_, long varid_)
            : base(model_,name_,shape_,nativeidxs_,conesize_,firstcone_,numcone_,varid_)
        {
            // A null index list means there are no task columns yet; integrality is then set per
            // entry when Inst runs.
            if (nativeidxs_ != null) model_.Task_var_putintlist(nativeidxs_);
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::dual_values(long[] idxs, int offset, double[] target)
        protected internal override void Dual_values(long[] idxs, int offset, double[] target)
        {
            // Any request for duals on these variables fails, regardless of the indexes asked for.
            throw new evnerel.fusion.SolutionError("No dual solution available for integer variables");
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
        protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
        {
            throw new evnerel.fusion.SolutionError("No dual solution available for integer variables");
        }
    }


    /// <summary>
    /// Represents a structured set of integer variables that have ranged bounds.
    /// </summary>
    public class IntegerRangedVariable : RangedVariable
    {
        /// <summary>
        /// Ranged variables are built the same way as conic ones: base construction first, then
        /// integrality on the given columns.
        /// </summary>
        protected internal IntegerRangedVariable(Model model_, String name_, Set shape_,
                                         RangeDomain dom_, int[] nativeidxs_, long varid_)
            : base(model_,name_, shape_, dom_, nativeidxs_,varid_)
        {
            if (nativeidxs_ != null) model_.Task_var_putintlist(nativeidxs_);
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::dual_values(long[] idxs, int offset, double[] target)
        protected internal override void Dual_values(long[] idxs, int offset, double[] target)
        {
            throw new evnerel.fusion.SolutionError("No dual solution available for integer variables");
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
        protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
        {
            throw new evnerel.fusion.SolutionError("No dual solution available for integer variables");
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
        protected internal override void Inst(long index, long offset,
                               int[]    nindex, int[]      nsubi, int[] nsubj)
        {
            // The base instantiates the entry and writes its task column into nindex[offset]; that
            // index must be in place before it can be marked integral.
            base.Inst(index,offset,nindex,nsubi,nsubj);

            Model _M = this.Model;
            // Only the single entry just created is marked, for example column 7 yields the list
            // {7}.
            int[] tmp = new int[] { nindex[offset] };
            
            _M.Task_var_putintlist(tmp);
        }  
    }

    /// <summary>
    /// Represents a structured set of integer variables that are linear.
    /// </summary>
    public class IntegerLinearVariable : LinearVariable
    {
        /// <summary>
        /// Linear variables follow the same rule: entries are integral once they exist in the task.
        /// </summary>
        protected internal IntegerLinearVariable(Model model_, String name_, Domain dom_,
                                         Set shape_, int[] nativeidxs_, long varid_)
            : base(model_,name_, dom_, shape_, nativeidxs_,varid_)
        {
            if (nativeidxs_ != null) model_.Task_var_putintlist(nativeidxs_);
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::dual_values(long[] idxs, int offset, double[] target)
        protected internal override void Dual_values(long[] idxs, int offset, double[] target)
        {
            throw new evnerel.fusion.SolutionError("No dual solution available for integer variables");
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
        protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
        {
            throw new evnerel.fusion.SolutionError("No dual solution available for integer variables");
        }

        /// @copydoc Evnerel::Fusion::IndexedVariable::inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
        protected internal override void Inst(long index, long offset,
                               int[]    nindex, int[]      nsubi, int[] nsubj)

        {
            // Integrality is set after base instantiation, because the column index in
            // nindex[offset] is only known at that point.
            base.Inst(index,offset,nindex,nsubi,nsubj);

            Model _M = this.Model;
            int[] tmp = new int[] { nindex[offset] };
            
            _M.Task_var_putintlist(tmp);
        }
    }
    /// <summary>
    /// Model integral variables.
    /// </summary>
    public class IntegerDomain
    {
        /// <summary>
        /// The constructor is not public, so instances come only from code inside this assembly or
        /// from subclasses.
        /// </summary>
        protected internal IntegerDomain() { }
    }

} // End of namespace evnerel.fusion
