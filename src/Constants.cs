namespace evnerel
{
    /// <summary>
    /// The enums of the current native interface. Members are numbered by position from zero unless
    /// a value is given. Where a String_to_*_value table in the Parameters pieces names the members,
    /// the order here follows its values; the native stand-in in stubs/ uses the same numbering.
    /// </summary>
    public enum rescode
    {
        ok = 0,
        err_license = 1000, err_file_open = 1052, err_file_write = 1054, err_in_argument = 1200,
        err_index_is_too_small = 1203, err_index_is_too_large = 1204, err_param_name = 1205, err_param_value_str = 1217,
        err_maxnumcon = 1240, err_maxnumvar = 1241, err_maxnumanz = 1242, err_too_small_maxnumanz = 1252,
        err_negative_append = 1264, err_undef_solution = 1265,
        err_api_internal = 3005,
        trm_user_callback = 4007
    }
    /// <summary>
    /// Response classes, in the order of the older restpekeye.
    /// </summary>
    public enum rescodetype { ok, wrn, trm, err, unk }
    /// <summary>
    /// Env and Task keep one stream slot per value, so the values run 0 to 3.
    /// </summary>
    public enum streamtype { log, msg, err, wrn }
    public enum soltype { itr, bas, itg }
    public enum stakey { unk, bas, supbas, low, upr, fix, inf }
    public enum solsta
    {
        unknown, optimal, prim_feas, dual_feas, prim_and_dual_feas, prim_infeas_cer, dual_infeas_cer,
        prim_illposed_cer, dual_illposed_cer, integer_optimal
    }
    public enum prosta
    {
        unknown, prim_and_dual_feas, prim_feas, dual_feas, prim_infeas, dual_infeas, prim_and_dual_infeas, ill_posed,
        prim_infeas_or_unbounded
    }
    public enum problemtype { lo, qo, qcqo, conic, mixed }
    public enum objsense { minimize, maximize }
    public enum boundkey { lo, up, fx, fr, ra }
    public enum conetype { quad, rquad, pexp, dexp, ppow, dpow, zero }
    public enum nametype { gen, mps, lp }
    public enum dataformat { extension, mps, lp, op, free_mps, task, ptf, cb, json_task }
    public enum compresstype { none, free, gzip, zstd }
    public enum feature { pts, pton }
    public enum transpose { no, yes }
    public enum uplo { lo, up }
    public enum callbackcode
    {
        begin_bi, begin_bi_dual, begin_bi_initialize, begin_bi_optimizer, begin_bi_optimizer_primal_dual_simplex,
        begin_bi_primal, begin_bi_primal_simplex, begin_concurrent, begin_conic, begin_dual_sensitivity,
        begin_dual_setup_bi, begin_dual_simplex, begin_dual_simplex_bi, begin_dualizer, begin_folding, begin_gp_order,
        begin_infeas_ana, begin_intpnt, begin_intpnt_setup, begin_license_wait, begin_local_order, begin_mio,
        begin_optimizer, begin_order, begin_presolve, begin_presolve_eliminator, begin_presolve_linear_dependencies,
        begin_primal_dual_simplex, begin_primal_repair, begin_primal_sensitivity, begin_primal_setup_bi,
        begin_primal_simplex, begin_qcqo_reformulate, begin_read, begin_root_cutgen, begin_simplex,
        begin_solve_root_relax, begin_to_conic, begin_undualize_bi, begin_undualize_bi_dual,
        begin_undualize_bi_initialize, begin_undualize_bi_optimizer, begin_undualize_bi_optimizer_primal_dual_simplex,
        begin_undualize_bi_primal, begin_undualizing, begin_unfold_bi, begin_unfold_bi_dual,
        begin_unfold_bi_initialize, begin_unfold_bi_optimizer, begin_unfold_bi_optimizer_primal_dual_simplex,
        begin_unfold_bi_primal, begin_unfolding, begin_write, bi_optimizer_primal_dual_simplex, conic, decomp_mio,
        dual_simplex, end_bi, end_bi_dual, end_bi_initialize, end_bi_optimizer, end_bi_optimizer_primal_dual_simplex,
        end_bi_primal, end_concurrent, end_conic, end_dual_sensitivity, end_dual_setup_bi, end_dual_simplex,
        end_dual_simplex_bi, end_dualizer, end_folding, end_gp_order, end_infeas_ana, end_intpnt, end_intpnt_setup,
        end_license_wait, end_local_order, end_mio, end_optimizer, end_order, end_presolve, end_presolve_eliminator,
        end_presolve_linear_dependencies, end_primal_dual_simplex, end_primal_repair, end_primal_sensitivity,
        end_primal_setup_bi, end_primal_simplex, end_primal_simplex_bi, end_qcqo_reformulate, end_read,
        end_root_cutgen, end_simplex, end_simplex_bi, end_solve_root_relax, end_to_conic, end_undualize_bi,
        end_undualize_bi_dual, end_undualize_bi_initialize, end_undualize_bi_opimizer_primal_dual_simplex,
        end_undualize_bi_optimizer, end_undualize_bi_primal, end_undualizing, end_unfold_bi, end_unfold_bi_dual,
        end_unfold_bi_initialize, end_unfold_bi_optimizer, end_unfold_bi_optimizer_primal_dual_simplex,
        end_unfold_bi_primal, end_unfolding, end_write, gp_order, heartbeat, im_dual_sensivity, im_dual_simplex,
        im_license_wait, im_lu, im_mio, im_mio_dual_simplex, im_mio_intpnt, im_mio_primal_simplex,
        im_primal_sensivity, im_primal_simplex, im_read, im_root_cutgen, im_simplex, intpnt, iterating_simplex,
        local_order, new_int_mio, order, precision_simplex, primal_dual_simplex, primal_simplex, qo_reformulate,
        read_opf, read_opf_section, restart_mio, simplex, solving_remote, undualize_bi_dual,
        undualize_bi_optimizer_primal_dual_simplex, undualize_bi_primal, unfold_bi_dual,
        unfold_bi_optimizer_primal_dual_simplex, unfold_bi_primal, update_bi_dual, update_bi_primal,
        update_bi_primal_simplex, update_dual_simplex, update_dual_simplex_bi, update_presolve, update_primal_simplex,
        write_opf
    }
    public enum iparam
    {
        ana_sol_basis, ana_sol_print_violated, auto_sort_a_before_opt, auto_update_sol_info, basis_solve_use_plus_one,
        bi_ignore_max_iter, bi_ignore_num_error, bi_max_iterations, cache_license, compress_statfile,
        concurrent_deterministic, fixing_method, fixing_require_feas, folding_use, getdual_convert_lmis,
        infeas_generic_names, infeas_report_auto, infeas_report_level, intpnt_basis, intpnt_hotstart,
        intpnt_max_iterations, intpnt_max_num_cor, intpnt_not_in_use, intpnt_off_col_trh, intpnt_order_gp_num_seeds,
        intpnt_order_method, intpnt_regularization_use, intpnt_scaling, intpnt_starting_point, license_debug,
        license_pause_time, license_suppress_expire_wrns, license_trh_expiry_wrn, license_wait, log, log_ana_pro,
        log_bi, log_bi_freq, log_concurrent, log_cut_second_opt, log_expand, log_feas_repair, log_file,
        log_include_summary, log_infeas_ana, log_intpnt, log_local_info, log_mio, log_mio_freq, log_order,
        log_presolve, log_sensitivity, log_sensitivity_opt, log_sim, log_sim_freq, max_num_warnings, mio_branch_dir,
        mio_conflict_analysis_level, mio_conic_outer_approximation, mio_construct_sol, mio_crossover_max_nodes,
        mio_cut_clique, mio_cut_cmir, mio_cut_gmi, mio_cut_implied_bound, mio_cut_knapsack_cover, mio_cut_lipro,
        mio_cut_selection_level, mio_data_permutation_method, mio_dual_ray_analysis_level, mio_feaspump_level,
        mio_heuristic_level, mio_independent_block_level, mio_max_num_branches, mio_max_num_relaxs,
        mio_max_num_restarts, mio_max_num_root_cut_rounds, mio_max_num_solutions, mio_memory_emphasis_level,
        mio_min_rel, mio_mode, mio_node_optimizer, mio_node_selection, mio_numerical_emphasis_level,
        mio_opt_face_max_nodes, mio_perspective_reformulate, mio_presolve_aggregator_use, mio_probing_level,
        mio_propagate_objective_constraint, mio_qcqo_reformulation_method, mio_rens_max_nodes, mio_rins_max_nodes,
        mio_root_optimizer, mio_seed, mio_symmetry_level, mio_var_selection, mio_vb_detection_level, mt_spincount, ng,
        num_threads, opf_write_header, opf_write_hints, opf_write_line_length, opf_write_parameters,
        opf_write_problem, opf_write_sol_bas, opf_write_sol_itg, opf_write_sol_itr, opf_write_solutions, optimizer,
        param_read_case_name, param_read_ign_error, presolve_eliminator_max_fill, presolve_eliminator_max_num_tries,
        presolve_lindep_abs_work_trh, presolve_lindep_new, presolve_lindep_rel_work_trh, presolve_lindep_use,
        presolve_max_num_pass, presolve_max_num_reductions, presolve_use, primal_repair_optimizer,
        ptf_write_parameters, ptf_write_single_psd_terms, ptf_write_solutions, read_async, read_debug,
        read_keep_free_con, read_mps_format, read_mps_width, read_task_ignore_param, remote_use_compression,
        remove_unused_solutions, request_intpnt, sensitivity_all, sensitivity_type, sim_basis_factor_use, sim_cache,
        sim_degen, sim_detect_pwl, sim_dual_crash, sim_dual_phaseone_method, sim_dual_restrict_selection,
        sim_dual_selection, sim_hotstart, sim_hotstart_lu, sim_max_iterations, sim_max_num_setbacks, sim_precision,
        sim_precision_boost, sim_primal_crash, sim_primal_phaseone_method, sim_primal_restrict_selection,
        sim_primal_selection, sim_refactor_freq, sim_scaling, sim_scaling_method, sim_seed, sim_solution_refinement,
        sim_switch_optimizer, sol_filter_keep_basic, sol_read_name_width, sol_read_width, solve_form, timing_level,
        write_async, write_bas_constraints, write_bas_head, write_bas_variables, write_compression, write_free_con,
        write_generic_names, write_ignore_incompatible_items, write_int_constraints, write_int_head,
        write_int_variables, write_json_indentation, write_lp_full_obj, write_lp_ignore_free_constraints,
        write_lp_line_width, write_mps_format, write_mps_int, write_sol_barvariables, write_sol_constraints,
        write_sol_head, write_sol_ignore_invalid_names, write_sol_variables
    }
    /// <summary>
    /// String parameters, in the order of the older sparkeye.
    /// </summary>
    public enum sparam
    {
        data_file_name, param_read_file_name, param_write_file_name, param_comment_sign, debug_file_name, bas_sol_file_name,
        itr_sol_file_name, int_sol_file_name, sol_filter_xc_low, sol_filter_xc_upr, sol_filter_xx_low, sol_filter_xx_upr,
        read_mps_obj_name, read_mps_ran_name, read_mps_rhs_name, read_mps_bou_name, stat_file_name, stat_name, stat_key,
        write_lp_gen_var_name
    }
    public enum dparam
    {
        ana_sol_infeas_tol, basis_rel_tol_s, basis_tol_s, basis_tol_x, data_sym_mat_tol, data_sym_mat_tol_huge,
        data_sym_mat_tol_large, data_tol_aij_huge, data_tol_aij_large, data_tol_bound_inf, data_tol_bound_wrn,
        data_tol_c_huge, data_tol_cj_large, data_tol_qij, data_tol_x, folding_tol_eq, heartbeat_sim_freq_ticks,
        intpnt_co_tol_dfeas, intpnt_co_tol_infeas, intpnt_co_tol_mu_red, intpnt_co_tol_near_rel, intpnt_co_tol_pfeas,
        intpnt_co_tol_rel_gap, intpnt_qo_tol_dfeas, intpnt_qo_tol_infeas, intpnt_qo_tol_mu_red,
        intpnt_qo_tol_near_rel, intpnt_qo_tol_pfeas, intpnt_qo_tol_rel_gap, intpnt_tol_dfeas, intpnt_tol_dsafe,
        intpnt_tol_infeas, intpnt_tol_mu_red, intpnt_tol_near_rel, intpnt_tol_path, intpnt_tol_pfeas,
        intpnt_tol_psafe, intpnt_tol_rel_gap, intpnt_tol_rel_step, intpnt_tol_step_size, log_sim_freq_ticks,
        lower_obj_cut, lower_obj_cut_finite_trh, mio_clique_table_size_factor, mio_djc_max_bigm, mio_max_time,
        mio_rel_gap_const, mio_tol_abs_gap, mio_tol_abs_relax_int, mio_tol_feas, mio_tol_rel_dual_bound_improvement,
        mio_tol_rel_gap, optimizer_max_ticks, optimizer_max_time, presolve_tol_abs_lindep,
        presolve_tol_dual_infeas_perturbation, presolve_tol_primal_infeas_perturbation, presolve_tol_rel_lindep,
        presolve_tol_s, presolve_tol_x, qcqo_reformulate_rel_drop_tol, semidefinite_tol_approx, sim_lu_tol_rel_piv,
        sim_precision_scaling_extended, sim_precision_scaling_normal, simplex_abs_tol_piv, upper_obj_cut,
        upper_obj_cut_finite_trh
    }
}
