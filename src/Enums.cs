/*
 * Declares integer-valued key enumerations for the rest of the program. Most enums take their
 * numbers from member position, counting up from 0, so the order of members is part of each value.
 * reskeye, solstakeye and senskey fix explicit numbers instead, leaving gaps. dimconkeye holds
 * sizes that match the member counts of several enums here; for example, callback_max is 57 and
 * callbackkeye has 57 members. Several `_max` sizes would drift out of step if members were added,
 * removed or reordered.
 */
namespace evnerel
{
    /// <summary>
    /// Positional: var is 0 and con is 1, the same numbers proitmkeye gives its var and con, so an
    /// integer cast between the two agrees for those members.
    /// </summary>
    public enum acckey { var, con }
    /// <summary>
    /// Five members numbered 0 to 4, the count that dimconkeye.bk_max = 5 matches; inserting a
    /// member here shifts every later value.
    /// </summary>
    public enum boundkeye { lo, up, fx, fr, ra }
    /// <summary>
    /// 57 positional members, so begin_presolve is 0 and begin_infeas_ana is 56, even though other
    /// begin_ members sit near the front. dimconkeye.callback_max = 57 equals this count. Appending
    /// keeps existing numbers but breaks that match, while inserting or reordering also renumbers
    /// later members.
    /// </summary>
    public enum callbackkeye
    {
        begin_presolve, im_presolve, end_presolve, begin_intpnt, intpnt, im_intpnt, end_intpnt, begin_conic, conic, im_conic,
        end_conic, primal_simplex, dual_simplex, qcone, begin_bi, im_bi, end_bi, begin_primal_bi, im_primal_bi, update_primal_bi,
        end_primal_bi, begin_dual_bi, im_dual_bi, update_dual_bi, end_dual_bi, begin_simplex_bi, im_simplex_bi, update_simplex_bi, end_simplex_bi, begin_mio,
        im_mio, new_int_mio, end_mio, begin_simplex, begin_dual_simplex, im_dual_simplex, update_dual_simplex, end_dual_simplex, begin_primal_simplex, im_primal_simplex,
        update_primal_simplex, end_primal_simplex, end_simplex, begin_nonconvex, noncovex, update_nonconvex, im_nonconvex, end_nonconvex, update_presolve, end_infeas_ana,
        begin_sensitivity_ana, im_sensivity_ana, end_sensivity_ana, im_mio_intpnt, im_mio_primal_simplex, im_mio_dual_simplex, begin_infeas_ana
    }
    /// <summary>
    /// quad is 0 and rquad is 1; the two members match dimconkeye.ct_max = 2.
    /// </summary>
    public enum conetpekeye { quad, rquad }
    /// <summary>
    /// Several members share one value, for example starting_point_max and ct_max are both 2, and
    /// bk_max and bi_max are both 5. Compare these by value. Turning a shared value back into a
    /// name with ToString or Enum.GetName may return any of the members that carry it. Where the
    /// matching enum is shown, the size equals its member count (sol_item_max = 8 for solitmkeye,
    /// pro_sta_max = 12 for prostakeye). sol_sta_max = 16 is instead one past solstakeye's largest
    /// value, 15.
    /// </summary>
    public enum dimconkeye
    {
        starting_point_max = 2, ct_max = 2, max_sk_str_len = 3, sol_max = 3, q_read_drop_max = 3, mps_format_max = 3, mio_branch_max = 3, mio_mode_max = 3, solve_max = 3, pi_max = 3,
        stream_max = 4, scaling_max = 4, data_format_max = 4, mio_cont_sol_max = 4, bk_max = 5, sim_selection_max = 5, bi_max = 5, mio_node_selection_max = 6, order_method_max = 6, sol_item_max = 8,
        optimizer_max = 8, cpu_max = 9, pro_sta_max = 12, sol_sta_max = 16, callback_max = 57, max_str_len = 1024
    }
    /// <summary>
    /// Positional from 0, so intpnt_cputime is 4. The last member, sol_int_max_peqi, is 40, making
    /// 41 members in all.
    /// </summary>
    public enum dinfkeye
    {
        bi_cputime, bi_primal_cputime, bi_dual_cputime, bi_clean_cputime, intpnt_cputime, intpnt_realtime, intpnt_order_cputime, intpnt_primal_obj, intpnt_dual_obj, intpnt_primal_feas, intpnt_dual_feas, intpnt_kap_div_tau,
        sim_cputime, sim_obj, sim_feas, mio_cputime, mio_obj_int, mio_obj_bound, optimizer_cputime, optimizer_realtime, rd_cputime, sol_itr_primal_obj, sol_itr_dual_obj, sol_itr_max_pbi, sol_itr_max_pinti, sol_itr_max_pcni, sol_itr_max_peqi,
        sol_itr_max_dbi, sol_itr_max_dcni, sol_itr_max_deqi, sol_bas_primal_obj, sol_bas_dual_obj, sol_bas_max_pbi, sol_bas_max_pinti, sol_bas_max_peqi, sol_bas_max_dbi, sol_bas_max_deqi,
        sol_int_primal_obj, sol_int_max_pbi, sol_int_max_pinti, sol_int_max_peqi
    }
    /// <summary>
    /// Positional from 0, ten members per source line here; for example, intpnt_tol_rel_gap is 9
    /// and intpnt_nl_tol_rel_gap is 10. Any value stored or exchanged as a raw integer depends on
    /// this order staying fixed.
    /// </summary>
    public enum dparkeye
    {
        data_tol_aij, data_tol_aij_large, data_tol_bound_inf, data_tol_bound_wrn, data_tol_qij, data_tol_x, optimizer_max_time, lower_obj_cut, upper_obj_cut, intpnt_tol_rel_gap,
        intpnt_nl_tol_rel_gap, bi_lu_tol_rel_piv, intpnt_tol_rel_step, intpnt_nl_tol_rel_step, intpnt_nl_merit_bal, intpnt_tol_path, intpnt_tol_pfeas, intpnt_tol_dfeas, intpnt_tol_mu_red, intpnt_nl_tol_pfeas,
        intpnt_nl_tol_dfeas, intpnt_nl_tol_mu_red, intpnt_nl_tol_near_rel, intpnt_tol_infeas, intpnt_co_tol_rel_gap, intpnt_co_tol_pfeas, intpnt_co_tol_dfeas, intpnt_co_tol_mu_red, intpnt_co_tol_near_rel, intpnt_co_tol_infeas,
        intpnt_tol_psafe, intpnt_tol_dsafe, mio_max_time, mio_heuristic_time, mio_max_time_aprx_opt, mio_tol_rel_gap, mio_near_tol_rel_gap, mio_tol_abs_gap, mio_near_tol_abs_gap, mio_tol_rel_relax_int,
        mio_tol_abs_relax_int, mio_add_cut_per, mio_tol_x, basis_tol_x, basis_tol_s, basis_rel_tol_s, presolve_tol_x, presolve_tol_s, presolve_tol_lin_dep, callback_freq,
        nonconvex_tol_feas, nonconvex_tol_opt
    }
    /// <summary>
    /// Positional from 0, so bi_iter is 0 and mio_num_relax, the tenth member, is 9. Inserting a
    /// member renumbers everything after it.
    /// </summary>
    public enum iinfkeye
    {
        bi_iter, intpnt_iter, intpnt_factor_num_nz, intpnt_factor_num_offcol, intpnt_solve_dual, mio_numcon, mio_numvar, mio_numint, mio_num_int_solutions, mio_num_relax,
        mio_num_branch, mio_num_active_nodes, rd_protype, rd_numcon, rd_numvar, rd_numintvar, rd_numanz, rd_numq, rd_numqnz, sim_iter,
        sim_deg_iter, num_processors, sol_itr_prosta, sol_itr_solsta, sol_bas_prosta, sol_bas_solsta, sol_int_prosta, sol_int_solsta, sim_numcon, sim_numvar, mio_num_simplex_iter,
        mio_num_intpnt_iter, opt_numcon, opt_numvar, sto_num_a_realloc, sto_num_a_cache_flushes, sto_num_a_transposes
    }
    /// <summary>
    /// dou_type is 0 and int_type is 1 here, while partpekeye puts invalid_type first, making its
    /// dou_type 1 and int_type 2. A plain integer cast between the two enums therefore shifts the
    /// meaning by one.
    /// </summary>
    public enum infkeye { dou_type, int_type }
    /// <summary>
    /// Positional from 0, so num_processors is 0 and bi_max_iterations, tenth on the first line, is
    /// 9. Values run on across all lines in declaration order.
    /// </summary>
    public enum iparkeye
    {
        num_processors, cache_size_l1, cache_size_l2, cpu_type, check_ctrl_c, max_num_warnings, warning_level, optimizer, objective_sense, bi_max_iterations,
        log_bi, bi_log_freq, intpnt_starting_point, intpnt_diff_step, intpnt_scaling, intpnt_solve_form, log_intpnt, intpnt_max_iterations, intpnt_off_col_trh, intpnt_order_method,
        intpnt_basis, presolve_use, log_presolve, presolve_check_lindep, presolve_eliminator, presolve_elim_fill, sim_primal_crash, log_sim, sim_log_freq, sim_primal_selection,
        sim_dual_selection, sim_max_iterations, sim_refactor_freq, mio_mode, log_mio, mio_print_freq, mio_max_num_relaxs, mio_max_num_branches, mio_presolve_level, mio_node_selection,
        mio_cut_level, mio_heuristic_level, mio_strong_branch, mio_branch_dir, mio_root_optimizer, mio_node_optimizer, mio_solver_type, mio_keep_basis, mio_cont_sol, alloc_add_con,
        alloc_add_var, alloc_add_anz, alloc_add_qnz, alloc_add_cone, read_data_format, read_data_compressed, read_keep_free_con, read_q_mode, read_mps_format, read_mps_width,
        read_mps_relax, read_mps_quoted_names, read_mps_fast, read_mps_keep_int, read_con, read_var, read_anz, read_qnz, read_cone, read_add_con,
        read_add_var, read_add_anz, read_add_qnz, read_add_cone, read_lp_quoted_names, read_lp_line_width, write_data_format, write_data_param, write_free_con, write_generic_names,
        write_generic_names_io, write_data_compressed, write_mps_quoted_names, write_mps_strict, write_mps_int, write_lp_strict_format, write_lp_quoted_names, write_lp_line_width, write_lp_terms_per_obj, write_lp_terms_per_con,
        write_precision, write_sol_head, write_sol_constraints, write_sol_variables, write_bas_head, write_bas_constraints, write_bas_variables, write_int_head, write_int_constraints, write_int_variables,
        sol_quoted_names, sol_read_name_width, sol_read_width, infeas_report_auto, infeas_report_level, infeas_generic_names, log_infeas_ana, wait_for_license, license_pause_time, license_debug,
        filter_keep_sk_bas, filter_keep_ranged, log, log_file, log_head, log_optimizer, log_factor, log_order, log_sensitivity, log_sensitivity_opt,
        flush_stream_freq, read_task_ignore_param, write_task_inc_sol, log_param, param_read_case_name, nonconvex_max_iterations, solution_callback, sim_scaling, bi_clean_optimizer, sim_max_num_setbacks,
        sim_hotstart, sim_dual_crash, log_storage, infeas_prefer_primal, maxnumanz_double_trh, intpnt_new_alg
    }
    /// <summary>
    /// invalid_type takes 0, so the remaining members start at 1 and do not line up numerically
    /// with infkeye's same-named members.
    /// </summary>
    public enum partpekeye { invalid_type, dou_type, int_type, str_type }
    /// <summary>
    /// var and con match acckey's numbers (0 and 1); cone is 2 and has no counterpart there.
    /// </summary>
    public enum proitmkeye { var, con, cone }
    /// <summary>
    /// Twelve positional members, 0 to 11, matching dimconkeye.pro_sta_max = 12.
    /// </summary>
    public enum prostakeye
    {
        unknown, prim_and_dual_feas, prim_feas, dual_feas, prim_infeas, dual_infeas, prim_and_dual_infeas, ill_posed, near_prim_and_dual_feas, near_prim_feas,
        near_dual_feas, prim_infeas_or_unbounded
    }
    /// <summary>
    /// Six positional members, lo as 0 through mixed as 5.
    /// </summary>
    public enum protpekeye { lo, qo, qcqo, geco, conic, mixed }
    /// <summary>
    /// Every member has an explicit number, grouped by prefix into bands. ok is 0. wrn_ codes run
    /// from 50 to 501 and err_ codes from 1000 to 3999. trm_ codes run from 4000 to 4030. The
    /// numbers have gaps, so casting an unlisted integer such as 1064 gives an unnamed value for
    /// which Enum.IsDefined is false and ToString prints the digits.
    /// </summary>
    public enum reskeye
    {
        /// <summary>
        /// ok alone sits at 0, below every other band.
        /// </summary>
        ok = 0,
        wrn_open_param_file = 50, wrn_large_bound = 51, wrn_large_lo_bound = 52, wrn_large_up_bound = 53, wrn_large_aij = 54, wrn_zero_aij = 55, wrn_name_max_len = 56, wrn_spar_max_len = 57,
        wrn_mps_split_rhs_vector = 70, wrn_mps_split_ran_vector = 71, wrn_mps_split_bou_vector = 72, wrn_lp_old_quad_format = 80,
        wrn_nz_in_upr_tri = 200, wrn_dropped_nz_qobj = 201, wrn_ignore_integer = 250, wrn_no_global_optimizer = 251, wrn_mio_infeasible_final = 270, wrn_fixed_bound_values = 280,
        wrn_sol_filter = 300, wrn_undef_sol_file_name = 350, wrn_too_few_basis_vars = 400, wrn_too_many_basis_vars = 405, wrn_license_expire = 500, wrn_license_server = 501,
        /// <summary>
        /// err_ band begins at 1000.
        /// </summary>
        err_license = 1000, err_expired_license = 1001, err_version_license = 1002, err_num_env_license = 1003, err_num_procs_license = 1004, err_size_license = 1005, err_prob_license = 1006, err_file_license = 1007,
        err_missing_license_file = 1008, err_platform_license = 1009, err_size_license_con = 1010, err_size_license_var = 1011, err_size_license_intvar = 1012, err_optimizer_license = 1013, err_flexlm = 1014,
        err_license_server = 1015, err_license_max = 1016, err_license_moseklm_daemon = 1017, err_license_feature = 1018, err_platform_not_licensed = 1019, err_license_cannot_allocate = 1020, err_license_cannot_connect = 1021,
        err_open_dl = 1030, err_older_dll = 1035, err_newer_dll = 1036, err_link_file_dll = 1049,
        err_unknown = 1050, err_space = 1051, err_file_open = 1052, err_file_read = 1053, err_file_write = 1054, err_data_file_ext = 1055, err_invalid_file_name = 1056, err_invalid_mbt_file = 1057, err_end_of_file = 1058,
        err_null_env = 1060, err_null_task = 1061, err_invalid_stream = 1062, err_no_init_env = 1063, err_null_pointer = 1065, err_null_name = 1070, err_dup_name = 1071,
        err_mps_file = 1100, err_mps_inv_field = 1101, err_mps_inv_marker = 1102, err_mps_null_con_name = 1103, err_mps_null_var_name = 1104, err_mps_undef_con_name = 1105, err_mps_undef_var_name = 1106,
        err_mps_inv_con_key = 1107, err_mps_inv_bound_key = 1108, err_mps_inv_sec_name = 1109, err_mps_no_objective = 1110, err_mps_splitted_var = 1111, err_mps_mul_con_name = 1112, err_mps_mul_qsec = 1113,
        err_mps_mul_qobj = 1114, err_mps_inv_sec_order = 1115, err_mps_mul_csec = 1116, err_mps_cone_type = 1117, err_mps_cone_overlap = 1118, err_mps_cone_repeat = 1119,
        err_mps_tab_in_field2 = 1125, err_mps_tab_in_field3 = 1126, err_mps_tab_in_field5 = 1127,
        err_lp_incompatible = 1150, err_lp_invalid_var_name = 1151, err_lp_dup_slack_name = 1152, err_write_mps_invalid_name = 1153, err_lp_format = 1160, err_write_lp_non_unique_name = 1161, err_write_lp_nonexisting_name = 1162,
        err_name_max_len = 1165, err_invalid_sol_name = 1170, err_argument_lenneq = 1197, err_in_argument = 1200, err_argument_dimension = 1201, err_index_is_too_small = 1203, err_index_is_too_large = 1204,
        err_param_name = 1205, err_param_name_dou = 1206, err_param_name_int = 1207, err_param_name_str = 1208, err_param_index = 1210, err_param_is_too_large = 1215, err_param_is_too_small = 1216,
        err_param_value_str = 1217, err_param_type = 1218, err_inf_dou_index = 1219, err_inf_int_index = 1220, err_index_arr_is_too_small = 1221, err_index_arr_is_too_large = 1222,
        err_inf_dou_name = 1230, err_inf_int_name = 1231, err_inf_type = 1232, err_index = 1235, err_whichsol = 1236, err_solitem = 1237, err_whichitem_not_allowed = 1238,
        err_maxnumcon = 1240, err_maxnumvar = 1241, err_maxnumanz = 1242, err_maxnumqnz = 1243, err_numconlim = 1250, err_numvarlim = 1251, err_too_small_maxnumanz = 1252, err_inv_aptre = 1253,
        err_mul_a_element = 1254, err_inv_bk = 1255, err_inv_bkc = 1256, err_inv_bkx = 1257, err_inv_var_type = 1258, err_solver_probtype = 1259, err_objective_range = 1260, err_first = 1261, err_last = 1262,
        err_negative_surplus = 1263, err_negative_append = 1264, err_undef_solution = 1265, err_basis = 1266, err_inv_skc = 1267, err_inv_skx = 1268, err_inv_sk_str = 1269, err_inv_sk = 1270,
        err_inv_cone_type_str = 1271, err_inv_cone_type = 1272, err_inv_skn = 1274, err_inv_name_item = 1280, err_pro_item = 1281, err_firsti = 1285, err_lasti = 1286, err_firstj = 1287, err_lastj = 1288,
        err_nl_equality = 1290, err_nonconvex = 1291, err_nl_ranged = 1292, err_cone_index = 1300, err_cone_size = 1301, err_cone_overlap = 1302, err_cone_rep_var = 1303, err_maxnumcone = 1304,
        err_cone_type = 1305, err_cone_type_str = 1306, err_remove_cone_variable = 1310, err_sol_file_number = 1350, err_infinite_bound = 1400,
        err_inv_qobj_subi = 1401, err_inv_qobj_subj = 1402, err_inv_qobj_val = 1403, err_inv_qcon_subk = 1404, err_inv_qcon_subi = 1405, err_inv_qcon_subj = 1406, err_inv_qcon_val = 1407,
        err_qcon_subi_too_small = 1408, err_qcon_subi_too_large = 1409, err_user_func_ret = 1410, err_user_func_ret_data = 1411, err_user_nlo_func = 1412, err_user_nlo_eval = 1413,
        err_inv_problem = 1500, err_mixed_problem = 1501, err_inv_optimizer = 1550, err_mio_no_optimizer = 1551, err_no_optimizer_var_type = 1552, err_mio_not_loaded = 1553,
        err_no_basis_sol = 1600, err_basis_factor = 1610, err_no_primal_infeas_cer = 2000, err_no_dual_infeas_cer = 2001,
        err_no_solution_in_callback = 2500, err_inv_marki = 2501, err_inv_markj = 2502, err_inv_numi = 2503, err_inv_numj = 2504, err_mbt_incompatible = 2550,
        err_internal = 3000, err_cs_array_too_small = 3001, err_cs_cb_connect = 3002, err_cs_nl_data = 3003, err_cs_callback = 3004,
        err_sen_format = 3050, err_sen_undef_name = 3051, err_sen_index_range = 3052, err_sen_bound_invalid_up = 3053, err_sen_bound_invalid_lo = 3054, err_sen_index_invalid = 3055,
        err_sen_invalid_regexp = 3056, err_sen_solution_status = 3057, err_sen_numerical = 3058, err_cs_internal = 3999,
        /// <summary>
        /// trm_ band begins at 4000, above the err_ band whose last member, err_cs_internal, is
        /// 3999.
        /// </summary>
        trm_max_iterations = 4000, trm_max_time = 4001, trm_objective_range = 4002, trm_mio_near_rel_gap = 4003, trm_mio_near_abs_gap = 4004, trm_user_break = 4005, trm_stall = 4006,
        trm_user_callback = 4007, trm_mio_num_relaxs = 4008, trm_mio_num_branches = 4009, trm_max_num_setbacks = 4020, trm_internal = 4030
    }
    /// <summary>
    /// Positional: ok 0, wrn 1, trm 2, err 3, unk 4. The names echo reskeye's prefixes, but these
    /// small numbers do not relate to reskeye's bands by arithmetic.
    /// </summary>
    public enum restpekeye { ok, wrn, trm, err, unk }
    /// <summary>
    /// Each member is a distinct power of two, so values combine with | and are tested with &amp;.
    /// For example, leftrange_finite | rightprice_finite is 9, and 9 &amp; rightrange_finite is 0.
    /// The enum lacks the Flags attribute, so ToString on a combined value such as 9 prints "9",
    /// not member names. The value 0 has no name.
    /// </summary>
    public enum senskey { leftrange_finite = 1, rightrange_finite = 2, leftprice_finite = 4, rightprice_finite = 8 }
    /// <summary>
    /// Three members, 0 to 2, matching dimconkeye.sol_max = 3.
    /// </summary>
    public enum soltpekeye { sol_itr, sol_bas, sol_int }
    /// <summary>
    /// Eight positional members, xc as 0 through snx as 7, matching dimconkeye.sol_item_max = 8.
    /// </summary>
    public enum solitmkeye { xc, xx, y, slc, suc, slx, sux, snx }
    /// <summary>
    /// Explicit numbers skip 7: prim_and_dual_feas is 4 and near_optimal is 8, with the
    /// dual_infeas_cer members between them. Casting 7 therefore yields an unnamed value. There are
    /// 15 members, but the largest value is 15, which is why the matching size is 16.
    /// </summary>
    public enum solstakeye
    {
        unknown = 0, optimal = 1, prim_feas = 2, dual_feas = 3, prim_and_dual_feas = 4, prim_infeas_cer = 5, dual_infeas_cer = 6, near_optimal = 8, near_prim_feas = 9, near_dual_feas = 10,
        near_prim_and_dual_feas = 11, near_prim_infeas_cer = 12, near_dual_infeas_cer = 13, integer_optimal = 14, near_integer_optimal = 15
    }
    /// <summary>
    /// Twenty positional members, data_file_name as 0 through write_lp_gen_var_name as 19.
    /// </summary>
    public enum sparkeye
    {
        data_file_name, param_read_file_name, param_write_file_name, param_comment_sign, debug_file_name, bas_sol_file_name, itr_sol_file_name, int_sol_file_name, sol_filter_xc_low, sol_filter_xc_upr,
        sol_filter_xx_low, sol_filter_xx_upr, read_mps_obj_name, read_mps_ran_name, read_mps_rhs_name, read_mps_bou_name, stat_file_name, stat_name, stat_key, write_lp_gen_var_name
    }
    /// <summary>
    /// Positional from 0: unk 0, bas 1 and so on, through inf as 6.
    /// </summary>
    public enum stakeye { unk, bas, supbas, low, upr, fix, inf }
    /// <summary>
    /// Four members, log as 0 through wrn as 3, matching dimconkeye.stream_max = 4.
    /// </summary>
    public enum streamkeye { log, msg, err, wrn }
    /// <summary>
    /// type_cont is 0, so a default-initialized field of this enum type holds type_cont.
    /// </summary>
    public enum vartpekeye { type_cont, type_int }
}
