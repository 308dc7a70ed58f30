namespace evnerel
{
    #region Enumerations


    #region FeasRepair
    /// <summary>Constraint violation relaxation method</summary>
    public class feasrepairtype
    {
        /// <summary>No optimization is performed in the repair method.</summary>
        public const int optimize_none = 0;
        /// <summary>With this value the relaxed problem is defined by minimizing the weighted sum of violations.</summary>
        public const int optimize_penalty = 1;
        /// <summary>With this value the relaxed problem is defined by minimizing the weighted sum of the violations and the original objective value of the problem is constrained to be at most the optimum.</summary>
        public const int optimize_combined = 2;

        /// <summary>
        /// These constants are plain integer codes. The class only groups them, so an instance
        /// carries no state.
        /// </summary>
        public feasrepairtype() { }
    }
    #endregion

    #endregion
} // End of namespace evnerel
