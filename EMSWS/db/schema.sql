-- MariaDB schema of the EMS database (EMSWS). Loaded by scripts/db-start.sh.
-- Reference lists that the code reads but never writes are filled at the end; no licence, key or user.
SET NAMES utf8mb4;

CREATE TABLE `eAccident` (
  `ad_id` INT NOT NULL AUTO_INCREMENT,
  `ad_f_id` INT NULL,
  `ad_type` VARCHAR(1) NULL,
  `ad_dateTime` DATETIME NULL,
  `ad_desc` VARCHAR(255) NULL,
  `ad_note` VARCHAR(255) NULL,
  `ad_createdBy` INT NULL,
  `ad_createDate` DATETIME NULL,
  `ad_modifiedBy` INT NULL,
  `ad_modifyDate` DATETIME NULL,
  `ad_status` INT NULL DEFAULT 1,
  PRIMARY KEY (`ad_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eAssignment` (
  `as_id` INT NOT NULL AUTO_INCREMENT,
  `as_of_id` INT NULL,
  `as_name` VARCHAR(255) NULL,
  `as_date` DATETIME NULL,
  `as_weight` INT NULL,
  `as_type` INT NULL,
  `as_note` VARCHAR(255) NULL,
  `as_filePath` VARCHAR(255) NULL,
  `as_fileName` VARCHAR(255) NULL,
  PRIMARY KEY (`as_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eAttendance` (
  `at_id` INT NOT NULL AUTO_INCREMENT,
  `at_cl_id` INT NULL,
  `at_date` DATETIME NULL,
  PRIMARY KEY (`at_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eAttendanceRecord` (
  `ar_id` INT NOT NULL AUTO_INCREMENT,
  `ar_at_id` INT NULL,
  `ar_st_id` INT NULL,
  `ar_em_id` INT NULL,
  `ar_explanation` VARCHAR(255) NULL,
  `ar_status` INT NULL,
  PRIMARY KEY (`ar_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eAttendanceRecordStatus` (
  `as_id` INT NOT NULL AUTO_INCREMENT,
  `as_status` VARCHAR(255) NULL,
  PRIMARY KEY (`as_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eBehavior` (
  `be_id` INT NOT NULL AUTO_INCREMENT,
  `be_se_id` INT NULL,
  `be_st_id` INT NULL,
  `be_date` DATETIME NULL,
  `be_desc` VARCHAR(255) NULL,
  `be_level` INT NULL,
  `be_note` VARCHAR(255) NULL,
  `be_createdBy` INT NULL,
  `be_createDate` DATETIME NULL,
  `be_modifiedBy` INT NULL,
  `be_modifyDate` DATETIME NULL,
  `be_status` INT NULL DEFAULT 1,
  PRIMARY KEY (`be_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eBuilding` (
  `bu_id` INT NOT NULL AUTO_INCREMENT,
  `bu_number` VARCHAR(255) NULL,
  `bu_name` VARCHAR(255) NULL,
  `bu_area` VARCHAR(255) NULL,
  `bu_year` VARCHAR(255) NULL,
  `bu_note` VARCHAR(255) NULL,
  `bu_status` INT NULL,
  PRIMARY KEY (`bu_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eCategory` (
  `ca_id` INT NOT NULL AUTO_INCREMENT,
  `ca_code` VARCHAR(255) NULL,
  `ca_name` VARCHAR(255) NULL,
  `ca_note` VARCHAR(255) NULL,
  `ca_status` INT NULL DEFAULT 1,
  PRIMARY KEY (`ca_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eClass` (
  `cl_id` INT NOT NULL AUTO_INCREMENT,
  `cl_number` VARCHAR(255) NULL,
  `cl_name` VARCHAR(255) NULL,
  `cl_se_id` INT NULL,
  `cl_gr_id` INT NULL,
  `cl_gt_id` INT NULL,
  `cl_ro_id` INT NULL,
  `cl_em_id` INT NULL,
  `cl_note` VARCHAR(255) NULL,
  `cl_status` INT NULL DEFAULT 1,
  PRIMARY KEY (`cl_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eCollection` (
  `cn_id` INT NOT NULL AUTO_INCREMENT,
  `cn_transID` VARCHAR(255) NULL,
  `cn_date` DATETIME NULL,
  `cn_em_id` INT NULL,
  PRIMARY KEY (`cn_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eCustomer` (
  `CuCode` VARCHAR(16) NOT NULL,
  `CuLicense` INT NULL,
  `CuLicenseType` INT NULL,
  `CuName` VARCHAR(255) NULL,
  `CuAdminUser` VARCHAR(255) NULL,
  `CuAdminPass` VARCHAR(255) NULL,
  `CuServerIP` VARCHAR(255) NULL,
  `CuAddress1` VARCHAR(255) NULL,
  `CuAddress2` VARCHAR(255) NULL,
  `CuPostCode` VARCHAR(255) NULL,
  `CuPhone` VARCHAR(255) NULL,
  `CuFax` VARCHAR(255) NULL,
  `CuEmail` VARCHAR(255) NULL,
  `CuWeb` VARCHAR(255) NULL,
  `CuActivateDate` DATETIME NULL,
  `CuActivateModifyDate` DATETIME NULL,
  `CuCreateDate` DATETIME NULL,
  `CuCreatedBy` INT NULL,
  `CuModifyDate` DATETIME NULL,
  `CuModifiedBy` INT NULL,
  `CuStatus` INT NULL,
  PRIMARY KEY (`CuCode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eDay` (
  `dy_id` INT NOT NULL AUTO_INCREMENT,
  `dy_ti_id` INT NULL,
  `dy_dp_id` INT NULL,
  `dy_day` VARCHAR(255) NULL,
  PRIMARY KEY (`dy_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eDayTemp` (
  `dp_id` INT NOT NULL AUTO_INCREMENT,
  `dp_day` VARCHAR(255) NULL,
  PRIMARY KEY (`dp_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eDefect` (
  `de_id` INT NOT NULL AUTO_INCREMENT,
  `de_desc` VARCHAR(255) NULL,
  `de_fixReport` VARCHAR(255) NULL,
  `de_priority` INT NULL,
  `de_status` INT NULL,
  `de_createDate` DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  `de_createdBy` INT NULL,
  `de_modifyDate` DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  `de_modifiedBy` INT NULL,
  PRIMARY KEY (`de_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eDocument` (
  `do_id` INT NOT NULL AUTO_INCREMENT,
  `do_title` VARCHAR(255) NULL,
  `do_doc` LONGBLOB NULL,
  `do_type` VARCHAR(5) NULL,
  `do_se_id` INT NULL,
  `do_gr_id` INT NULL,
  `do_cl_id` INT NULL,
  `do_of_id` INT NULL,
  `do_su_id` INT NULL,
  `do_status` INT NULL,
  `do_createdBy` INT NULL,
  `do_createDate` DATETIME NULL,
  `do_modifiedBy` INT NULL,
  `do_modifyDate` DATETIME NULL,
  PRIMARY KEY (`do_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eEmployee` (
  `em_id` INT NOT NULL AUTO_INCREMENT,
  `em_number` VARCHAR(255) NULL,
  `em_barcode` VARCHAR(255) NULL,
  `em_name` VARCHAR(255) NULL,
  `em_sex` VARCHAR(10) NULL,
  `em_dob` DATETIME NULL,
  `em_staDate` DATETIME NULL,
  `em_endDate` DATETIME NULL,
  `em_qualification` VARCHAR(255) NULL,
  `em_uni` VARCHAR(255) NULL,
  `em_gdate` VARCHAR(255) NULL,
  `em_address1` VARCHAR(255) NULL,
  `em_address2` VARCHAR(255) NULL,
  `em_pcode` VARCHAR(255) NULL,
  `em_hphone` VARCHAR(255) NULL,
  `em_mphone` VARCHAR(255) NULL,
  `em_email` VARCHAR(255) NULL,
  `em_note` VARCHAR(255) NULL,
  `em_status` INT NULL,
  `em_ro_id` INT NULL,
  `em_wage` DECIMAL(12,2) NULL,
  `em_po_id` INT NULL,
  `em_regNumber` VARCHAR(255) NULL,
  `em_createDate` DATETIME NULL,
  `em_createdBy` INT NULL,
  `em_modifyDate` DATETIME NULL,
  `em_modifiedBy` INT NULL,
  PRIMARY KEY (`em_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eEmployeeSubject` (
  `es_em_id` INT NOT NULL,
  `es_su_id` INT NOT NULL,
  PRIMARY KEY (`es_em_id`, `es_su_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eFee` (
  `fe_id` INT NOT NULL AUTO_INCREMENT,
  `fe_se_id` INT NULL,
  `fe_gr_id` INT NULL,
  `fe_total` DECIMAL(12,2) NULL,
  PRIMARY KEY (`fe_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eFeeDetail` (
  `fd_id` INT NOT NULL AUTO_INCREMENT,
  `fd_fe_id` INT NULL,
  `fd_name` VARCHAR(255) NULL,
  `fd_desc` VARCHAR(255) NULL,
  `fd_amount` DECIMAL(12,2) NULL,
  `fd_status` INT NULL,
  `fd_createDate` DATETIME NULL,
  `fd_createdBy` INT NULL,
  `fd_modifyDate` DATETIME NULL,
  `fd_modifiedBy` INT NULL,
  PRIMARY KEY (`fd_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eFloor` (
  `fl_id` INT NOT NULL AUTO_INCREMENT,
  `fl_bu_id` INT NULL,
  `fl_floor` VARCHAR(255) NULL,
  `fl_area` VARCHAR(255) NULL,
  `fl_note` VARCHAR(255) NULL,
  `fl_status` INT NULL,
  PRIMARY KEY (`fl_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eFutureStudy` (
  `fs_st_id` INT NOT NULL,
  `fs_gs_id` INT NOT NULL,
  PRIMARY KEY (`fs_st_id`, `fs_gs_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eGrade` (
  `gr_id` INT NOT NULL AUTO_INCREMENT,
  `gr_se_id` INT NULL,
  `gr_gt_id` INT NULL,
  `gr_em_id` INT NULL,
  PRIMARY KEY (`gr_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eGradeSchool` (
  `gs_id` INT NOT NULL AUTO_INCREMENT,
  `gs_gr_id` INT NULL,
  `gs_rs_id` INT NULL,
  PRIMARY KEY (`gs_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eGradeTemp` (
  `gt_id` INT NOT NULL AUTO_INCREMENT,
  `gt_grade` VARCHAR(255) NULL,
  `gt_status` INT NULL,
  PRIMARY KEY (`gt_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eItem` (
  `it_id` INT NOT NULL AUTO_INCREMENT,
  `it_number` VARCHAR(255) NULL,
  `it_barcode` VARCHAR(255) NULL,
  `it_name` VARCHAR(255) NULL,
  `it_desc` VARCHAR(255) NULL,
  `it_purchaseDate` DATETIME NULL,
  `it_purchasePrice` DECIMAL(12,2) NULL,
  `it_currentValue` DECIMAL(12,2) NULL,
  `it_note` VARCHAR(255) NULL,
  `it_status` INT NULL,
  `it_ca_id` INT NULL,
  `it_ro_id` INT NULL,
  `it_lastCheckDate` DATETIME NULL,
  PRIMARY KEY (`it_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eItemStatus` (
  `is_id` INT NOT NULL AUTO_INCREMENT,
  `is_status` VARCHAR(255) NULL,
  PRIMARY KEY (`is_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eLevel` (
  `lv_id` INT NOT NULL AUTO_INCREMENT,
  `lv_level` VARCHAR(255) NULL,
  PRIMARY KEY (`lv_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eLogo` (
  `lg_logo` LONGBLOB NULL,
  `lg_signature` LONGBLOB NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eNotice` (
  `no_id` INT NOT NULL AUTO_INCREMENT,
  `no_title` VARCHAR(255) NULL,
  `no_desc` VARCHAR(255) NULL,
  `no_body` TEXT NULL,
  `no_staDate` DATETIME NULL,
  `no_endDate` DATETIME NULL,
  `no_priority` INT NULL,
  `no_status` INT NULL,
  `no_createDate` DATETIME NULL,
  `no_createdBy` INT NULL,
  `no_modifyDate` DATETIME NULL,
  `no_modifiedBy` INT NULL,
  PRIMARY KEY (`no_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eOffer` (
  `of_id` INT NOT NULL AUTO_INCREMENT,
  `of_cl_id` INT NULL,
  `of_su_id` INT NULL,
  `of_em_id` INT NULL,
  `of_minHour` INT NULL,
  `of_note` VARCHAR(255) NULL,
  `of_status` INT NULL,
  `of_filePath` VARCHAR(255) NULL,
  `of_fileName` VARCHAR(255) NULL,
  `of_alert` INT NULL,
  `of_alertLevel` INT NULL,
  `of_type` VARCHAR(1) NULL,
  `of_compulsory` INT NULL,
  PRIMARY KEY (`of_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eParent` (
  `pa_id` INT NOT NULL AUTO_INCREMENT,
  `pa_title` VARCHAR(255) NULL,
  `pa_name` VARCHAR(255) NULL,
  `pa_primary` INT NULL,
  `pa_occupation` VARCHAR(255) NULL,
  `pa_relation` VARCHAR(255) NULL,
  `pa_address1` VARCHAR(255) NULL,
  `pa_address2` VARCHAR(255) NULL,
  `pa_pcode` VARCHAR(255) NULL,
  `pa_company` VARCHAR(255) NULL,
  `pa_hphone` VARCHAR(255) NULL,
  `pa_wphone` VARCHAR(255) NULL,
  `pa_mphone` VARCHAR(255) NULL,
  `pa_email` VARCHAR(255) NULL,
  `pa_note` VARCHAR(255) NULL,
  `pa_status` INT NULL,
  PRIMARY KEY (`pa_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eParentStudent` (
  `ps_pa_id` INT NOT NULL,
  `ps_st_id` INT NOT NULL,
  PRIMARY KEY (`ps_pa_id`, `ps_st_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ePayment` (
  `pm_id` INT NOT NULL AUTO_INCREMENT,
  `pm_tranID` VARCHAR(255) NULL,
  `pm_st_id` INT NULL,
  `pm_se_id` INT NULL,
  `pm_total` DECIMAL(12,2) NULL,
  `pm_cn_id` INT NULL DEFAULT -1,
  `pm_createDate` DATETIME NULL,
  `pm_createdBy` INT NULL,
  `pm_modifyDate` DATETIME NULL,
  `pm_modifiedBy` INT NULL,
  PRIMARY KEY (`pm_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ePosition` (
  `po_id` INT NOT NULL AUTO_INCREMENT,
  `po_name` VARCHAR(255) NULL,
  `po_desc` VARCHAR(255) NULL,
  `po_min` DECIMAL(12,2) NULL,
  `po_max` DECIMAL(12,2) NULL,
  PRIMARY KEY (`po_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eRelationship` (
  `rs_id` INT NOT NULL AUTO_INCREMENT,
  `rs_relation` VARCHAR(255) NULL,
  PRIMARY KEY (`rs_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eRelativeSchool` (
  `rs_id` INT NOT NULL AUTO_INCREMENT,
  `rs_number` VARCHAR(255) NULL,
  `rs_name` VARCHAR(255) NULL,
  `rs_address1` VARCHAR(255) NULL,
  `rs_address2` VARCHAR(255) NULL,
  `rs_pcode` VARCHAR(255) NULL,
  `rs_phone` VARCHAR(255) NULL,
  `rs_fax` VARCHAR(255) NULL,
  `rs_email` VARCHAR(255) NULL,
  `rs_web` VARCHAR(255) NULL,
  `rs_contact` VARCHAR(255) NULL,
  `rs_cphone` VARCHAR(255) NULL,
  `rs_note` VARCHAR(255) NULL,
  `rs_status` INT NULL DEFAULT 1,
  PRIMARY KEY (`rs_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eReservation` (
  `rs_id` INT NOT NULL AUTO_INCREMENT,
  `rs_code` VARCHAR(255) NULL,
  `rs_ro_id` INT NULL,
  `rs_em_id` INT NULL,
  `rs_of_id` INT NULL DEFAULT 0,
  `rs_bookDate` DATE NULL,
  `rs_startDate` DATETIME NULL,
  `rs_endDate` DATETIME NULL,
  `rs_duration` DOUBLE NULL,
  `rs_type` VARCHAR(255) NULL,
  `rs_customer` VARCHAR(255) NULL,
  `rs_rent` DECIMAL(12,2) NULL,
  `rs_note` VARCHAR(255) NULL,
  `rs_status` INT NULL DEFAULT 1,
  PRIMARY KEY (`rs_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eResult` (
  `re_id` INT NOT NULL AUTO_INCREMENT,
  `re_st_id` INT NULL,
  `re_as_id` INT NULL,
  `re_score` DOUBLE NULL,
  `re_comments` VARCHAR(255) NULL,
  `re_submitDate` DATETIME NULL,
  `re_receiver` INT NULL DEFAULT 0,
  `re_createDate` DATETIME NULL,
  `re_createdBy` INT NULL,
  `re_modifyDate` DATETIME NULL,
  `re_modifiedBy` INT NULL,
  PRIMARY KEY (`re_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eRoom` (
  `ro_id` INT NOT NULL AUTO_INCREMENT,
  `ro_number` VARCHAR(255) NULL,
  `ro_name` VARCHAR(255) NULL,
  `ro_area` VARCHAR(255) NULL,
  `ro_rt_id` INT NULL,
  `ro_max` INT NULL,
  `ro_phone` VARCHAR(255) NULL,
  `ro_fl_id` INT NULL,
  `ro_bu_id` INT NULL,
  `ro_note` VARCHAR(255) NULL,
  `ro_status` INT NULL,
  PRIMARY KEY (`ro_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eRoomType` (
  `rt_id` INT NOT NULL AUTO_INCREMENT,
  `rt_type` VARCHAR(255) NULL,
  `rt_rent` DECIMAL(12,2) NULL,
  PRIMARY KEY (`rt_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eScore` (
  `sc_id` INT NOT NULL AUTO_INCREMENT,
  `sc_st_id` INT NULL,
  `sc_of_id` INT NULL,
  `sc_sFinal` VARCHAR(255) NULL,
  `sc_final` VARCHAR(255) NULL,
  `sc_total` DOUBLE NULL,
  `sc_totalText` VARCHAR(255) NULL,
  PRIMARY KEY (`sc_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eScoreExchange` (
  `sx_id` INT NOT NULL AUTO_INCREMENT,
  `sx_min` INT NULL,
  `sx_max` INT NULL,
  `sx_text` VARCHAR(255) NULL,
  PRIMARY KEY (`sx_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eSemester` (
  `se_id` INT NOT NULL AUTO_INCREMENT,
  `se_semester` VARCHAR(255) NULL,
  `se_year` VARCHAR(255) NULL,
  `se_staDate` DATETIME NULL,
  `se_endDate` DATETIME NULL,
  `se_regStaDate` DATETIME NULL,
  `se_regEndDate` DATETIME NULL,
  `se_note` VARCHAR(255) NULL,
  `se_message` TEXT NULL,
  `se_warnning` TEXT NULL,
  `se_rent` DECIMAL(12,2) NULL,
  `se_status` INT NULL,
  PRIMARY KEY (`se_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eSession` (
  `sn_id` INT NOT NULL AUTO_INCREMENT,
  `sn_dy_id` INT NULL,
  `sn_ts_id` INT NULL,
  `sn_staTime` VARCHAR(255) NULL,
  `sn_endTime` VARCHAR(255) NULL,
  `sn_of_id` INT NULL,
  PRIMARY KEY (`sn_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eStudent` (
  `st_id` INT NOT NULL AUTO_INCREMENT,
  `st_number` VARCHAR(255) NULL,
  `st_barcode` VARCHAR(255) NULL,
  `st_name` VARCHAR(255) NULL,
  `st_sex` VARCHAR(10) NULL,
  `st_dob` DATETIME NULL,
  `st_staDate` DATETIME NULL,
  `st_endDate` DATETIME NULL,
  `st_pgDate` DATETIME NULL,
  `st_jgDate` DATETIME NULL,
  `st_hgDate` DATETIME NULL,
  `st_flag` INT NULL,
  `st_print` INT NULL,
  `st_address1` VARCHAR(255) NULL,
  `st_address2` VARCHAR(255) NULL,
  `st_pcode` VARCHAR(255) NULL,
  `st_phone` VARCHAR(255) NULL,
  `st_mphone` VARCHAR(255) NULL,
  `st_email` VARCHAR(255) NULL,
  `st_note` VARCHAR(255) NULL,
  `st_status` INT NULL,
  `st_total` DECIMAL(12,2) NULL,
  `st_password` VARCHAR(255) NULL,
  `st_createDate` DATETIME NULL,
  `st_createdBy` INT NULL,
  `st_modifyDate` DATETIME NULL,
  `st_modifiedBy` INT NULL,
  PRIMARY KEY (`st_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eStudentOffer` (
  `so_id` INT NOT NULL AUTO_INCREMENT,
  `so_st_id` INT NULL,
  `so_of_id` INT NULL,
  `so_status` INT NULL,
  `so_complete` INT NULL,
  PRIMARY KEY (`so_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eStudentPhoto` (
  `sp_st_id` INT NOT NULL,
  `sp_photo` LONGBLOB NULL,
  PRIMARY KEY (`sp_st_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eStudentStatus` (
  `ss_id` INT NOT NULL AUTO_INCREMENT,
  `ss_status` VARCHAR(255) NULL,
  PRIMARY KEY (`ss_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eStudentTemp` (
  `autoID` INT NOT NULL AUTO_INCREMENT,
  `st_id` INT NULL,
  `st_rs_number` VARCHAR(255) NULL,
  `st_se_id` INT NULL,
  `st_number` VARCHAR(255) NULL,
  `st_barcode` VARCHAR(255) NULL,
  `st_name` VARCHAR(255) NULL,
  `st_sex` VARCHAR(10) NULL,
  `st_dob` DATETIME NULL,
  `st_pgDate` DATETIME NULL,
  `st_jgDate` DATETIME NULL,
  `st_address1` VARCHAR(255) NULL,
  `st_address2` VARCHAR(255) NULL,
  `st_pcode` VARCHAR(255) NULL,
  `st_phone` VARCHAR(255) NULL,
  `st_mphone` VARCHAR(255) NULL,
  `st_email` VARCHAR(255) NULL,
  `st_total` DOUBLE NULL,
  `st_status` INT NULL,
  `st_newID` INT NULL,
  PRIMARY KEY (`autoID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eStudy` (
  `sd_id` INT NOT NULL AUTO_INCREMENT,
  `sd_st_id` INT NULL,
  `sd_cl_id` INT NULL,
  `sd_status` INT NULL,
  `sd_flag` INT NULL,
  `sd_note` VARCHAR(255) NULL,
  `sd_message` VARCHAR(255) NULL,
  `sd_print` INT NULL,
  `sd_type` VARCHAR(1) NULL,
  `sd_ro_id` INT NULL,
  `sd_discount` DOUBLE NULL,
  `sd_reg` INT NULL,
  `sd_regDate` DATETIME NULL,
  `sd_totalScore` DECIMAL(12,2) NULL,
  PRIMARY KEY (`sd_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eStudyStatus` (
  `ys_id` INT NOT NULL AUTO_INCREMENT,
  `ys_status` VARCHAR(255) NULL,
  PRIMARY KEY (`ys_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eSubject` (
  `su_id` INT NOT NULL AUTO_INCREMENT,
  `su_name` VARCHAR(255) NULL,
  `su_em_id` INT NULL,
  PRIMARY KEY (`su_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eTeachingDiary` (
  `td_id` INT NOT NULL AUTO_INCREMENT,
  `td_of_id` INT NULL,
  `td_date` DATETIME NULL,
  `td_desc` VARCHAR(255) NULL,
  `td_body` TEXT NULL,
  `td_filePath` VARCHAR(255) NULL,
  `td_fileName` VARCHAR(255) NULL,
  `td_status` INT NULL,
  `td_createDate` DATETIME NULL,
  `td_createdBy` INT NULL,
  `td_modifyDate` DATETIME NULL,
  `td_modifiedBy` INT NULL,
  PRIMARY KEY (`td_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eTime` (
  `tm_id` INT NOT NULL AUTO_INCREMENT,
  `tm_time` VARCHAR(255) NULL,
  PRIMARY KEY (`tm_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eTimeSheet` (
  `ts_id` INT NOT NULL,
  `ts_staTime` VARCHAR(255) NULL,
  `ts_endTime` VARCHAR(255) NULL,
  PRIMARY KEY (`ts_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eTimetable` (
  `ti_id` INT NOT NULL AUTO_INCREMENT,
  `ti_cl_id` INT NULL,
  `ti_type` INT NULL,
  `ti_staWeek` INT NULL,
  `ti_endWeek` INT NULL,
  `ti_note` VARCHAR(255) NULL,
  `ti_status` INT NULL,
  PRIMARY KEY (`ti_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eTitle` (
  `tl_id` INT NOT NULL AUTO_INCREMENT,
  `tl_title` VARCHAR(255) NULL,
  PRIMARY KEY (`tl_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eUser` (
  `us_id` INT NOT NULL AUTO_INCREMENT,
  `us_type` INT NULL,
  `us_f_id` INT NULL,
  `us_loginName` VARCHAR(255) NULL,
  `us_loginPass` VARCHAR(255) COLLATE utf8mb4_bin NULL,
  `us_lastLoginTime` DATETIME NULL,
  `us_lastLogoutTime` DATETIME NULL,
  `us_online` INT NULL,
  `us_count` INT NULL,
  `us_staDate` DATETIME NULL,
  `us_endDate` DATETIME NULL,
  `us_passLength` INT NULL,
  `us_passLife` INT NULL,
  `us_earlyRenew` INT NULL,
  `us_lastPassChange` DATETIME NULL,
  `us_forceChange` INT NULL,
  `us_accessTeaching` INT NULL,
  `us_accessHR` INT NULL,
  `us_accessStudent` INT NULL,
  `us_accessAccounting` INT NULL,
  `us_accessAdmin` INT NULL,
  `us_accessOffice` INT NULL,
  `us_lastIP` VARCHAR(255) NULL,
  `us_currentIP` VARCHAR(255) NULL,
  `us_status` INT NULL,
  `us_createDate` DATETIME NULL,
  `us_CreatedBy` INT NULL,
  `us_modifyDate` DATETIME NULL,
  `us_modifiedBy` INT NULL,
  PRIMARY KEY (`us_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eWeek` (
  `wk_id` INT NOT NULL,
  `wk_week` VARCHAR(255) NULL,
  PRIMARY KEY (`wk_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `eYear` (
  `ye_id` INT NOT NULL AUTO_INCREMENT,
  `ye_year` VARCHAR(255) NULL,
  `ye_point` INT NULL,
  PRIMARY KEY (`ye_id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `syscon` (
  `co_name` VARCHAR(255) NULL,
  `co_address1` VARCHAR(255) NULL,
  `co_address2` VARCHAR(255) NULL,
  `co_pcode` VARCHAR(255) NULL,
  `co_phone1` VARCHAR(255) NULL,
  `co_phone2` VARCHAR(255) NULL,
  `co_fax` VARCHAR(255) NULL,
  `co_email` VARCHAR(255) NULL,
  `co_web` VARCHAR(255) NULL,
  `co_principle` VARCHAR(255) NULL,
  `co_license` VARCHAR(1024) NULL,
  `co_license2` VARCHAR(1024) NULL,
  `co_type` INT NULL,
  `co_ShowSemesters` INT NULL,
  `co_emailEnable` INT NULL,
  `co_smsEnable` INT NULL,
  `co_staDate` DATETIME NULL,
  `co_checkDate` DATETIME NULL,
  `co_lock` INT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `xUnit` (
  `unit_key` VARCHAR(16) NULL,
  `unit_date` DATETIME NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Reference lists (read by the code, never written by it).
INSERT INTO `eDayTemp` (`dp_id`, `dp_day`) VALUES (1,'Monday'),(2,'Tuesday'),(3,'Wednesday'),(4,'Thursday'),(5,'Friday');
INSERT INTO `eGradeTemp` (`gt_id`, `gt_grade`, `gt_status`) VALUES (1,'Grade 1',1),(2,'Grade 2',1),(3,'Grade 3',1),(4,'Grade 4',1),(5,'Grade 5',1),(6,'Grade 6',1),(7,'Grade 7',2),(8,'Grade 8',2),(9,'Grade 9',2),(10,'Grade 10',3),(11,'Grade 11',3),(12,'Grade 12',3);
INSERT INTO `eStudentStatus` (`ss_id`, `ss_status`) VALUES (1,'Active'),(2,'Suspended'),(3,'Left'),(4,'Graduated');
INSERT INTO `eStudyStatus` (`ys_id`, `ys_status`) VALUES (1,'Studying'),(2,'Suspended'),(3,'Withdrawn'),(4,'Completed');
INSERT INTO `eAttendanceRecordStatus` (`as_id`, `as_status`) VALUES (1,'Present'),(2,'Absent'),(3,'Late'),(4,'Excused');
INSERT INTO `eLevel` (`lv_id`, `lv_level`) VALUES (1,'High'),(2,'Medium'),(3,'Low');
INSERT INTO `eTime` (`tm_id`, `tm_time`) VALUES (1,'07:00'),(2,'07:15'),(3,'07:30'),(4,'07:45'),(5,'08:00'),(6,'08:15'),(7,'08:30'),(8,'08:45'),(9,'09:00'),(10,'09:15'),(11,'09:30'),(12,'09:45'),(13,'10:00'),(14,'10:15'),(15,'10:30'),(16,'10:45'),(17,'11:00'),(18,'11:15'),(19,'11:30'),(20,'11:45'),(21,'12:00'),(22,'12:15'),(23,'12:30'),(24,'12:45'),(25,'13:00'),(26,'13:15'),(27,'13:30'),(28,'13:45'),(29,'14:00'),(30,'14:15'),(31,'14:30'),(32,'14:45'),(33,'15:00'),(34,'15:15'),(35,'15:30'),(36,'15:45'),(37,'16:00'),(38,'16:15'),(39,'16:30'),(40,'16:45'),(41,'17:00'),(42,'17:15'),(43,'17:30'),(44,'17:45'),(45,'18:00');
INSERT INTO `eYear` (`ye_id`, `ye_year`, `ye_point`) VALUES (1,'2024',0),(2,'2025',0),(3,'2026',-1),(4,'2027',-1),(5,'2028',-1),(6,'2029',-1),(7,'2030',-1),(8,'2031',-1),(9,'2032',-1),(10,'2033',-1),(11,'2034',-1),(12,'2035',-1);
