/*
 * Turns a text name into a fixed integer code, and gives -1 when the name is unknown. A single
 * private static method holds the whole mapping as a chain of string checks. It keeps no state, so
 * it can be called in any order. Disabling warning 618 hides the compiler's CS0618 warnings about
 * members marked obsolete.
 */
#pragma warning disable 618

namespace evnerel
{
  namespace fusion
  {
    public partial class Parameters {
      /// <summary>
      /// Uses string equality, so a match must be exact and case-sensitive: "anaProNumConlo" with a
      /// lower-case l matches nothing and returns -1. A null argument also matches nothing and
      /// returns -1. The checks run in order and stop at the first match, so a name near the end,
      /// such as "purifyDualSuccess", is compared against every earlier name first.
      /// </summary>
      private static int String_to_iinfitem_value(string v) {
        // The 138 names map to the codes 0 to 137, each code used once. The codes follow the
        // alphabetical order of the names, not the order of these checks. In this group,
        // "anaProNumConEq" gets 1 and "anaProNumConFr" gets 2, even though the Lo, Up and Ra names
        // are checked first.
        if (v == "anaProNumCon") return 0;
        if (v == "anaProNumConLo") return 3;
        if (v == "anaProNumConUp") return 5;
        if (v == "anaProNumConRa") return 4;
        if (v == "anaProNumConEq") return 1;
        if (v == "anaProNumConFr") return 2;
        // The variable-count group runs from 6 to 14. "anaProNumVarBin" gets 7 because it sorts
        // right after "anaProNumVar", which gets 6.
        if (v == "anaProNumVar") return 6;
        if (v == "anaProNumVarLo") return 12;
        if (v == "anaProNumVarUp") return 14;
        if (v == "anaProNumVarRa") return 13;
        if (v == "anaProNumVarEq") return 9;
        if (v == "anaProNumVarFr") return 10;
        if (v == "anaProNumVarCont") return 8;
        if (v == "anaProNumVarBin") return 7;
        if (v == "anaProNumVarInt") return 11;
        if (v == "optimizeResponse") return 107;
        if (v == "presolveNumPrimalPerturbations") return 108;
        if (v == "concurrentWinningOptimizer") return 15;
        if (v == "intpntIter") return 18;
        if (v == "intpntFactorDimDense") return 17;
        if (v == "intpntSolveDual") return 20;
        // The plain "mioNum…" count names take 66 to 82 later in the list. The single-word mio
        // names such as this one fill the gaps around the three count groups.
        if (v == "mioNodeDepth") return 42;
        if (v == "mioNumvar") return 82;
        if (v == "mioNumbin") return 66;
        if (v == "mioNumint") return 76;
        if (v == "mioNumcont") return 71;
        if (v == "mioNumcon") return 68;
        if (v == "mioNumcone") return 69;
        if (v == "mioNumqcones") return 80;
        if (v == "mioNumrqcones") return 81;
        if (v == "mioNumpexpcones") return 78;
        if (v == "mioNumdexpcones") return 73;
        if (v == "mioNumppowcones") return 79;
        if (v == "mioNumdpowcones") return 75;
        if (v == "mioNumconevar") return 70;
        if (v == "mioNumbinconevar") return 67;
        if (v == "mioNumintconevar") return 77;
        if (v == "mioNumcontconevar") return 72;
        if (v == "mioNumdjc") return 74;
        // Each presolved count has the same suffix as a plain count, offset by 18. For example,
        // "mioNumvar" gets 82 and "mioPresolvedNumvar" gets 100.
        if (v == "mioPresolvedNumvar") return 100;
        if (v == "mioPresolvedNumbin") return 84;
        if (v == "mioPresolvedNumint") return 94;
        if (v == "mioPresolvedNumcont") return 89;
        if (v == "mioPresolvedNumcon") return 86;
        if (v == "mioPresolvedNumcone") return 87;
        if (v == "mioPresolvedNumqcones") return 98;
        if (v == "mioPresolvedNumrqcones") return 99;
        if (v == "mioPresolvedNumpexpcones") return 96;
        if (v == "mioPresolvedNumdexpcones") return 91;
        if (v == "mioPresolvedNumppowcones") return 97;
        if (v == "mioPresolvedNumdpowcones") return 93;
        if (v == "mioPresolvedNumconevar") return 88;
        if (v == "mioPresolvedNumbinconevar") return 85;
        if (v == "mioPresolvedNumintconevar") return 95;
        if (v == "mioPresolvedNumcontconevar") return 90;
        if (v == "mioPresolvedNumdjc") return 92;
        // The final counts take 24 to 40. They keep the same suffix order as the presolved ones,
        // so "mioFinalNumvar" gets 40 and "mioPresolvedNumvar" gets 100.
        if (v == "mioFinalNumvar") return 40;
        if (v == "mioFinalNumbin") return 24;
        if (v == "mioFinalNumint") return 34;
        if (v == "mioFinalNumcont") return 29;
        if (v == "mioFinalNumcon") return 26;
        if (v == "mioFinalNumcone") return 27;
        if (v == "mioFinalNumqcones") return 38;
        if (v == "mioFinalNumrqcones") return 39;
        if (v == "mioFinalNumpexpcones") return 36;
        if (v == "mioFinalNumdexpcones") return 31;
        if (v == "mioFinalNumppowcones") return 37;
        if (v == "mioFinalNumdpowcones") return 33;
        if (v == "mioFinalNumconevar") return 28;
        if (v == "mioFinalNumbinconevar") return 25;
        if (v == "mioFinalNumintconevar") return 35;
        if (v == "mioFinalNumcontconevar") return 30;
        if (v == "mioFinalNumdjc") return 32;
        // The selected-cut names get 53 to 58 and the separated-cut names get 59 to 64. The two
        // totals get 102 and 103, because "mioTotal…" sorts after every "mioNum…" and
        // "mioPresolved…" name.
        if (v == "mioCliqueTableSize") return 22;
        if (v == "mioConstructSolution") return 23;
        if (v == "mioInitialFeasibleSolution") return 41;
        if (v == "mioNumIntSolutions") return 48;
        if (v == "mioObjBoundDefined") return 83;
        if (v == "mioNumActiveNodes") return 43;
        if (v == "mioNumRelax") return 49;
        if (v == "mioNumSolvedNodes") return 65;
        if (v == "mioNumBranch") return 47;
        if (v == "mioNumRestarts") return 51;
        if (v == "mioNumRootCutRounds") return 52;
        if (v == "mioNumActiveRootCuts") return 44;
        if (v == "mioTotalNumSelectedCuts") return 102;
        if (v == "mioNumSelectedCmirCuts") return 54;
        if (v == "mioNumSelectedCliqueCuts") return 53;
        if (v == "mioNumSelectedImpliedBoundCuts") return 56;
        if (v == "mioNumSelectedKnapsackCoverCuts") return 57;
        if (v == "mioNumSelectedGomoryCuts") return 55;
        if (v == "mioNumSelectedLiproCuts") return 58;
        if (v == "mioTotalNumSeparatedCuts") return 103;
        if (v == "mioNumSeparatedCmirCuts") return 60;
        if (v == "mioNumSeparatedCliqueCuts") return 59;
        if (v == "mioNumSeparatedImpliedBoundCuts") return 62;
        if (v == "mioNumSeparatedKnapsackCoverCuts") return 63;
        if (v == "mioNumSeparatedGomoryCuts") return 61;
        if (v == "mioNumSeparatedLiproCuts") return 64;
        if (v == "mioNumRepeatedPresolve") return 50;
        if (v == "mioNumBlocksSolvedInPresolve") return 46;
        if (v == "mioNumBlocksSolvedInBb") return 45;
        if (v == "mioUserObjCut") return 104;
        if (v == "mioRelgapSatisfied") return 101;
        if (v == "mioAbsgapSatisfied") return 21;
        if (v == "foldingApplied") return 16;
        // The rd names take 111 to 117. "rdNumcone", checked much further down, still gets 113 in
        // alphabetical order.
        if (v == "rdProtype") return 117;
        if (v == "rdNumcon") return 112;
        if (v == "rdNumvar") return 116;
        if (v == "rdNumbarvar") return 111;
        if (v == "rdNumintvar") return 114;
        if (v == "rdNumq") return 115;
        // Because the codes are alphabetical, the sim names are interleaved out of check order.
        // The dual names get 118 to 122 and "simSolveDual" gets 130.
        if (v == "simDualDegIter") return 118;
        if (v == "simDualInfIter") return 121;
        if (v == "simDualHotstartLu") return 120;
        if (v == "simPrimalIter") return 129;
        if (v == "simDualIter") return 122;
        if (v == "intpntNumThreads") return 19;
        if (v == "simPrimalInfIter") return 128;
        if (v == "simPrimalDegIter") return 125;
        if (v == "simPrimalHotstart") return 126;
        if (v == "simPrimalHotstartLu") return 127;
        if (v == "simDualHotstart") return 119;
        // Each solution type has a problem-status name and a solution-status name. In alphabetical
        // order, bas comes before itg, and itg before itr.
        if (v == "solItrProsta") return 135;
        if (v == "solItrSolsta") return 136;
        if (v == "solBasProsta") return 131;
        if (v == "solBasSolsta") return 132;
        if (v == "solItgProsta") return 133;
        if (v == "solItgSolsta") return 134;
        if (v == "simNumcon") return 123;
        if (v == "simNumvar") return 124;
        if (v == "optNumcon") return 105;
        if (v == "optNumvar") return 106;
        if (v == "stoNumARealloc") return 137;
        if (v == "rdNumcone") return 113;
        if (v == "simSolveDual") return 130;
        if (v == "purifyPrimalSuccess") return 110;
        if (v == "purifyDualSuccess") return 109;
        // An unknown name gives -1 instead of throwing. No valid code is negative, so -1 cannot be
        // mistaken for a real code.
        return -1;
      }
    }
  }
}
