/*
 * Converts the text name of a callback code into that code's integer value. It compares the input
 * against a fixed series of string literals, top to bottom, and returns the integer paired with
 * the first literal that equals it. Any input that matches none of them, null included, gives -1.
 * The method is static and reads or writes no fields, so calls need no set-up and can come in any
 * order.
 */
namespace evnerel
{
  namespace fusion
  {
    public partial class Parameters
    {
      /// <summary>
      /// Parses a string value corresponding to a value of enumerated type evnerel::fusion::callbackcode
      /// </summary>
      /// <param name="v">A string value</param>
      /// <returns>Corresponding enumerated value</returns>
      private static int String_to_callbackcode_value(string v)
      {
        if (v == "beginRootCutgen") return 34;
        if (v == "imRootCutgen") return 124;
        if (v == "endRootCutgen") return 91;
        if (v == "beginSolveRootRelax") return 36;
        if (v == "endSolveRootRelax") return 94;
        // A begin name and its end name get unrelated codes, not neighbouring ones:
        // "beginOptimizer" gives 22 and "endOptimizer" gives 78. A caller therefore cannot work
        // out one code from the other and has to look up each name on its own.
        if (v == "beginOptimizer") return 22;
        if (v == "endOptimizer") return 78;
        if (v == "beginDualizer") return 13;
        if (v == "endDualizer") return 69;
        if (v == "beginUndualizing") return 44;
        if (v == "endUndualizing") return 102;
        if (v == "beginFolding") return 14;
        if (v == "endFolding") return 70;
        if (v == "beginUnfolding") return 51;
        if (v == "endUnfolding") return 109;
        // The checks are grouped by name, not sorted by value. The codes for a family such as the
        // "UnfoldBi" names are spread over the range, so new entries can go anywhere in the list
        // without shifting the values of existing ones.
        if (v == "beginUnfoldBi") return 45;
        if (v == "beginUnfoldBiInitialize") return 47;
        if (v == "endUnfoldBiInitialize") return 105;
        if (v == "beginUnfoldBiPrimal") return 50;
        if (v == "unfoldBiPrimal") return 145;
        if (v == "endUnfoldBiPrimal") return 108;
        if (v == "beginUnfoldBiDual") return 46;
        if (v == "unfoldBiDual") return 143;
        if (v == "endUnfoldBiDual") return 104;
        if (v == "beginUnfoldBiOptimizer") return 48;
        if (v == "endUnfoldBiOptimizer") return 106;
        if (v == "beginUnfoldBiOptimizerPrimalDualSimplex") return 49;
        if (v == "unfoldBiOptimizerPrimalDualSimplex") return 144;
        if (v == "endUnfoldBiOptimizerPrimalDualSimplex") return 107;
        if (v == "endUnfoldBi") return 103;
        if (v == "beginUndualizeBi") return 38;
        if (v == "beginUndualizeBiInitialize") return 40;
        if (v == "endUndualizeBiInitialize") return 98;
        if (v == "beginUndualizeBiPrimal") return 43;
        if (v == "undualizeBiPrimal") return 142;
        if (v == "endUndualizeBiPrimal") return 101;
        if (v == "beginUndualizeBiDual") return 39;
        if (v == "undualizeBiDual") return 140;
        if (v == "endUndualizeBiDual") return 97;
        if (v == "beginUndualizeBiOptimizer") return 41;
        if (v == "beginUndualizeBiOptimizerPrimalDualSimplex") return 42;
        if (v == "undualizeBiOptimizerPrimalDualSimplex") return 141;
        if (v == "endUndualizeBiOpimizerPrimalDualSimplex") return 99;
        if (v == "endUndualizeBiOptimizer") return 100;
        if (v == "endUndualizeBi") return 96;
        // Names in a family do not all use the begin/end form. For example, "updatePresolve"
        // returns 151, a code far from "beginPresolve" at 24.
        if (v == "beginPresolve") return 24;
        if (v == "updatePresolve") return 151;
        if (v == "beginPresolveEliminator") return 25;
        if (v == "endPresolveEliminator") return 81;
        if (v == "beginPresolveLinearDependencies") return 26;
        if (v == "endPresolveLinearDependencies") return 82;
        if (v == "endPresolve") return 80;
        if (v == "beginIntpnt") return 17;
        if (v == "beginIntpntSetup") return 18;
        if (v == "endIntpntSetup") return 74;
        if (v == "intpnt") return 126;
        if (v == "endIntpnt") return 73;
        if (v == "beginConic") return 8;
        if (v == "conic") return 54;
        if (v == "endConic") return 64;
        if (v == "primalSimplex") return 133;
        if (v == "dualSimplex") return 56;
        // The smallest value returned anywhere in the list, 0 for "beginBi", sits in the middle of
        // the list. A result of 0 is therefore a real code and must not be treated as "not found";
        // only -1 means that.
        if (v == "beginBi") return 0;
        if (v == "endBi") return 57;
        if (v == "beginBiInitialize") return 2;
        if (v == "endBiInitialize") return 59;
        if (v == "beginBiPrimal") return 5;
        if (v == "updateBiPrimal") return 147;
        if (v == "endBiPrimal") return 62;
        if (v == "beginBiDual") return 1;
        if (v == "updateBiDual") return 146;
        if (v == "endBiDual") return 58;
        if (v == "beginBiOptimizer") return 3;
        if (v == "endBiOptimizer") return 60;
        if (v == "beginBiOptimizerPrimalDualSimplex") return 4;
        if (v == "biOptimizerPrimalDualSimplex") return 53;
        if (v == "endBiOptimizerPrimalDualSimplex") return 61;
        if (v == "beginBiPrimalSimplex") return 6;
        if (v == "updateBiPrimalSimplex") return 148;
        if (v == "endPrimalSimplexBi") return 88;
        if (v == "beginDualSimplexBi") return 12;
        if (v == "updateDualSimplexBi") return 150;
        if (v == "endDualSimplexBi") return 68;
        if (v == "endSimplexBi") return 93;
        // Each name that matches returns at once, so the cost of a lookup depends on the name's
        // position. "beginMio" needs 85 comparisons, while "beginRootCutgen" needs only one.
        if (v == "beginMio") return 21;
        if (v == "imMio") return 117;
        if (v == "newIntMio") return 129;
        if (v == "endMio") return 77;
        if (v == "restartMio") return 137;
        if (v == "decompMio") return 55;
        if (v == "beginSimplex") return 35;
        if (v == "iteratingSimplex") return 127;
        if (v == "precisionSimplex") return 131;
        if (v == "simplex") return 138;
        if (v == "beginDualSimplex") return 11;
        if (v == "imDualSimplex") return 114;
        if (v == "updateDualSimplex") return 149;
        if (v == "endDualSimplex") return 67;
        if (v == "beginPrimalSimplex") return 31;
        if (v == "imPrimalSimplex") return 122;
        if (v == "updatePrimalSimplex") return 152;
        if (v == "endPrimalSimplex") return 87;
        if (v == "endSimplex") return 92;
        if (v == "beginPrimalDualSimplex") return 27;
        if (v == "primalDualSimplex") return 132;
        if (v == "endPrimalDualSimplex") return 83;
        if (v == "beginConcurrent") return 7;
        if (v == "endConcurrent") return 63;
        if (v == "beginInfeasAna") return 16;
        if (v == "endInfeasAna") return 72;
        if (v == "imPrimalSensivity") return 121;
        if (v == "imDualSensivity") return 113;
        if (v == "imMioIntpnt") return 119;
        if (v == "imMioPrimalSimplex") return 120;
        if (v == "imMioDualSimplex") return 118;
        if (v == "beginPrimalSetupBi") return 30;
        if (v == "endPrimalSetupBi") return 86;
        if (v == "beginDualSetupBi") return 10;
        if (v == "endDualSetupBi") return 66;
        if (v == "beginPrimalSensitivity") return 29;
        if (v == "endPrimalSensitivity") return 85;
        if (v == "beginDualSensitivity") return 9;
        if (v == "endDualSensitivity") return 65;
        // Codes are kept only for the exact names listed here. A name that is close to a listed
        // one but not identical, such as a different spelling, gets no code and ends at -1.
        if (v == "beginLicenseWait") return 19;
        if (v == "endLicenseWait") return 75;
        if (v == "imLicenseWait") return 115;
        if (v == "beginQcqoReformulate") return 32;
        if (v == "qoReformulate") return 134;
        if (v == "endQcqoReformulate") return 89;
        if (v == "beginToConic") return 37;
        if (v == "endToConic") return 95;
        if (v == "beginPrimalRepair") return 28;
        if (v == "endPrimalRepair") return 84;
        // Two names that differ only in their prefix map to different codes: "beginRead" gives 33
        // and "endRead" gives 90. The whole string has to match, not just a prefix or suffix.
        if (v == "beginRead") return 33;
        if (v == "imRead") return 123;
        if (v == "endRead") return 90;
        if (v == "beginWrite") return 52;
        if (v == "endWrite") return 110;
        if (v == "readOpfSection") return 136;
        if (v == "imLu") return 116;
        if (v == "beginOrder") return 23;
        if (v == "order") return 130;
        if (v == "endOrder") return 79;
        if (v == "beginGpOrder") return 15;
        if (v == "gpOrder") return 111;
        if (v == "endGpOrder") return 71;
        if (v == "beginLocalOrder") return 20;
        if (v == "localOrder") return 128;
        if (v == "endLocalOrder") return 76;
        if (v == "imSimplex") return 125;
        if (v == "readOpf") return 135;
        if (v == "writeOpf") return 153;
        if (v == "solvingRemote") return 139;
        // "heartbeat" is the last of the 154 comparisons, so it and any unmatched input pay for a
        // scan of the whole list.
        if (v == "heartbeat") return 112;
        // -1 is the value for "no match". It lies outside every code returned above, all of which
        // are 0 or greater, so callers can test for a negative result to detect an unknown name.
        return -1;
      }
    }
  }
}
