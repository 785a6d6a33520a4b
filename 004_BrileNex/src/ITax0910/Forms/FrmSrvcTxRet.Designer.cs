      using System;
      using System.Collections.Generic;
      using System.ComponentModel;
      using System.Data;
      using System.Drawing;
      using System.Windows.Forms;

      namespace BrileNex.ITax0910.Forms
      {
          /// <summary>
          /// Summary Form for SERVICE TAX RETURN.
          /// </summary>
          internal partial class FrmSrvcTxRet : Form
          {
              #region Windows Form Designer generated code

              /// <summary>
              /// Grid columns bind by DataPropertyName, so their on-screen order need not follow
              /// the R_Amt numbering.
              /// </summary>
              private void InitializeComponent()
              {
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle73 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle74 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle75 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle76 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle77 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle78 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle79 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle80 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle81 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle82 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle83 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle84 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle85 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle86 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle87 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle88 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle89 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle90 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle91 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle92 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle93 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle94 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle95 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle96 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle97 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle98 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle99 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle100 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle101 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle102 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle103 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle104 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle105 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle106 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle107 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle108 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle109 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle110 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle111 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle112 = new System.Windows.Forms.DataGridViewCellStyle();
                  System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle113 = new System.Windows.Forms.DataGridViewCellStyle();
                  this.tabControl = new System.Windows.Forms.TabControl();
                  this.tpMain = new System.Windows.Forms.TabPage();
                  this.gbx5A = new System.Windows.Forms.GroupBox();
                  this.lblXmptd_NonTxbl = new System.Windows.Forms.Label();
                  this.cmbOpted_C_Cr = new System.Windows.Forms.ComboBox();
                  this.cmbXmptd_NonTxbl = new System.Windows.Forms.ComboBox();
                  this.lblOpted_C_Cr = new System.Windows.Forms.Label();
                  this.lblMftrg_XmptGood = new System.Windows.Forms.Label();
                  this.cmbOpted_10pc = new System.Windows.Forms.ComboBox();
                  this.cmbMftrg_XmptGood = new System.Windows.Forms.ComboBox();
                  this.lblOpted_10pc = new System.Windows.Forms.Label();
                  this.lblSeperate_Acc = new System.Windows.Forms.Label();
                  this.cmbSeperate_Acc = new System.Windows.Forms.ComboBox();
                  this.cmbOrgnl_Rvsd = new System.Windows.Forms.ComboBox();
                  this.lblOrgnl_Rvsd = new System.Windows.Forms.Label();
                  this.cmbConstitutn = new System.Windows.Forms.ComboBox();
                  this.lblConstitutn = new System.Windows.Forms.Label();
                  this.tbPrmse_Cd = new System.Windows.Forms.TextBox();
                  this.lblPrmse_Cd = new System.Windows.Forms.Label();
                  this.tbLTU_City = new System.Windows.Forms.TextBox();
                  this.lblLTU_City = new System.Windows.Forms.Label();
                  this.cmbLarge_TxPayer = new System.Windows.Forms.ComboBox();
                  this.lblLarge_TxPayer = new System.Windows.Forms.Label();
                  this.tbDisplayCategories = new System.Windows.Forms.TextBox();
                  this.lblDisplayCategories = new System.Windows.Forms.Label();
                  this.lblReturn_Dt_Str = new System.Windows.Forms.Label();
                  this.lblPlace = new System.Windows.Forms.Label();
                  this.tbReturn_Dt_Str = new System.Windows.Forms.TextBox();
                  this.tbPlace = new System.Windows.Forms.TextBox();
                  this.tp_3F = new System.Windows.Forms.TabPage();
                  this.tcClause3F = new System.Windows.Forms.TabControl();
                  this.tpClause3F1 = new System.Windows.Forms.TabPage();
                  this.lblPymntMn = new System.Windows.Forms.Label();
                  this.dgv_3F1 = new System.Windows.Forms.DataGridView();
                  this.dgvc3F1_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F1_R_Amt18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tpClause3F2 = new System.Windows.Forms.TabPage();
                  this.lblPymntOthr = new System.Windows.Forms.Label();
                  this.dgv_3F2 = new System.Windows.Forms.DataGridView();
                  this.dgvc3F2_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F2_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F2_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F2_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F2_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F2_R_Amt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F2_R_Amt6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3F2_R_Amt7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tpClause3Othr = new System.Windows.Forms.TabPage();
                  this.lbl3Othrs = new System.Windows.Forms.Label();
                  this.dgv_3Othr = new System.Windows.Forms.DataGridView();
                  this.dgvc3_R_Amt1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                  this.dgvc3_R_Str1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3_R_Amt2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                  this.dgvc3_R_Str2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3_R_Str3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3_R_Str4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3_R_Str5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc3_R_Amt3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
                  this.dgvc3_R_Str6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.lblCategory = new System.Windows.Forms.Label();
                  this.cmbCategory = new System.Windows.Forms.ComboBox();
                  this.tp_4A1 = new System.Windows.Forms.TabPage();
                  this.lbl_4A1 = new System.Windows.Forms.Label();
                  this.dgv_4A1 = new System.Windows.Forms.DataGridView();
                  this.dgvc4A1_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A1_R_Amt22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tp_4A2 = new System.Windows.Forms.TabPage();
                  this.lbl_4A2 = new System.Windows.Forms.Label();
                  this.dgv_4A2 = new System.Windows.Forms.DataGridView();
                  this.dgvc4A2_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Str5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Date5_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Str1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Date1_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Str2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Date2_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Str3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Date3_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Str4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4A2_R_Date4_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tp_4B = new System.Windows.Forms.TabPage();
                  this.dgv_4B = new System.Windows.Forms.DataGridView();
                  this.dgvc4B_R_Str1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4B_R_Str2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4B_R_Str3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc4B_R_Date1_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.lbl4B = new System.Windows.Forms.Label();
                  this.tp_5AA = new System.Windows.Forms.TabPage();
                  this.lblRule6_3 = new System.Windows.Forms.Label();
                  this.dgv_5AA = new System.Windows.Forms.DataGridView();
                  this.dgvc5AA_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5AA_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5AA_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5AA_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5AA_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5AA_R_Amt7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5AA_R_Str1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5AA_R_Date1_Str = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tp_5B1 = new System.Windows.Forms.TabPage();
                  this.lblCrCenvat = new System.Windows.Forms.Label();
                  this.dgv_5B1 = new System.Windows.Forms.DataGridView();
                  this.dgvc5B1_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Am12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B1_R_Amt14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tp_5B2 = new System.Windows.Forms.TabPage();
                  this.lblCrEdCss = new System.Windows.Forms.Label();
                  this.dgv_5B2 = new System.Windows.Forms.DataGridView();
                  this.dgvc5B2_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc5B2_R_Amt13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tp_6A = new System.Windows.Forms.TabPage();
                  this.lblCrIsd = new System.Windows.Forms.Label();
                  this.dgv_6A = new System.Windows.Forms.DataGridView();
                  this.dgvc6A_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6A_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6A_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6A_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6A_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6A_R_Amt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.tp_6B = new System.Windows.Forms.TabPage();
                  this.lblEdCsRcvd = new System.Windows.Forms.Label();
                  this.dgv_6B = new System.Windows.Forms.DataGridView();
                  this.dgvc6B_Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6B_R_Amt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6B_R_Amt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6B_R_Amt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6B_R_Amt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.dgvc6B_R_Amt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                  this.btnSave = new System.Windows.Forms.Button();
                  this.btnReport = new System.Windows.Forms.Button();
                  this.btnDelete = new System.Windows.Forms.Button();
                  this.cmbPremises = new System.Windows.Forms.ComboBox();
                  this.lblPremise = new System.Windows.Forms.Label();
                  this.gbxSTRP_Name = new System.Windows.Forms.GroupBox();
                  this.lblSTRP_Name = new System.Windows.Forms.Label();
                  this.tbSTRP_Name = new System.Windows.Forms.TextBox();
                  this.lblSTRP_No = new System.Windows.Forms.Label();
                  this.tbSTRP_No = new System.Windows.Forms.TextBox();
                  this.tabControl.SuspendLayout();
                  this.tpMain.SuspendLayout();
                  this.gbx5A.SuspendLayout();
                  this.tp_3F.SuspendLayout();
                  this.tcClause3F.SuspendLayout();
                  this.tpClause3F1.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_3F1)).BeginInit();
                  this.tpClause3F2.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_3F2)).BeginInit();
                  this.tpClause3Othr.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_3Othr)).BeginInit();
                  this.tp_4A1.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_4A1)).BeginInit();
                  this.tp_4A2.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_4A2)).BeginInit();
                  this.tp_4B.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_4B)).BeginInit();
                  this.tp_5AA.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_5AA)).BeginInit();
                  this.tp_5B1.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_5B1)).BeginInit();
                  this.tp_5B2.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_5B2)).BeginInit();
                  this.tp_6A.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_6A)).BeginInit();
                  this.tp_6B.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_6B)).BeginInit();
                  this.gbxSTRP_Name.SuspendLayout();
                  this.SuspendLayout();
                  //
                  // tabControl
                  //
                  this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right));
                  this.tabControl.Controls.Add(this.tpMain);
                  this.tabControl.Controls.Add(this.tp_3F);
                  this.tabControl.Controls.Add(this.tp_4A1);
                  this.tabControl.Controls.Add(this.tp_4A2);
                  this.tabControl.Controls.Add(this.tp_4B);
                  this.tabControl.Controls.Add(this.tp_5AA);
                  this.tabControl.Controls.Add(this.tp_5B1);
                  this.tabControl.Controls.Add(this.tp_5B2);
                  this.tabControl.Controls.Add(this.tp_6A);
                  this.tabControl.Controls.Add(this.tp_6B);
                  this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F,
                          System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.tabControl.HotTrack = true;
                  this.tabControl.Location = new System.Drawing.Point(1, 1);
                  this.tabControl.Name = "tabControl";
                  this.tabControl.SelectedIndex = 0;
                  this.tabControl.Size = new System.Drawing.Size(781, 397);
                  this.tabControl.TabIndex = 0;
                  //
                  // tpMain
                  //
                  this.tpMain.Controls.Add(this.gbxSTRP_Name);
                  this.tpMain.Controls.Add(this.gbx5A);
                  this.tpMain.Controls.Add(this.cmbOrgnl_Rvsd);
                  this.tpMain.Controls.Add(this.lblOrgnl_Rvsd);
                  this.tpMain.Controls.Add(this.cmbConstitutn);
                  this.tpMain.Controls.Add(this.lblConstitutn);
                  this.tpMain.Controls.Add(this.tbPrmse_Cd);
                  this.tpMain.Controls.Add(this.lblPrmse_Cd);
                  this.tpMain.Controls.Add(this.tbLTU_City);
                  this.tpMain.Controls.Add(this.lblLTU_City);
                  this.tpMain.Controls.Add(this.cmbLarge_TxPayer);
                  this.tpMain.Controls.Add(this.lblLarge_TxPayer);
                  this.tpMain.Controls.Add(this.tbDisplayCategories);
                  this.tpMain.Controls.Add(this.lblDisplayCategories);
                  this.tpMain.Controls.Add(this.lblReturn_Dt_Str);
                  this.tpMain.Controls.Add(this.lblPlace);
                  this.tpMain.Controls.Add(this.tbReturn_Dt_Str);
                  this.tpMain.Controls.Add(this.tbPlace);
                  this.tpMain.Location = new System.Drawing.Point(4, 22);
                  this.tpMain.Name = "tpMain";
                  this.tpMain.Size = new System.Drawing.Size(773, 371);
                  this.tpMain.TabIndex = 6;
                  this.tpMain.Text = "Main";
                  this.tpMain.UseVisualStyleBackColor = true;
                  //
                  // gbx5A
                  //
                  this.gbx5A.Controls.Add(this.lblXmptd_NonTxbl);
                  this.gbx5A.Controls.Add(this.cmbOpted_C_Cr);
                  this.gbx5A.Controls.Add(this.cmbXmptd_NonTxbl);
                  this.gbx5A.Controls.Add(this.lblOpted_C_Cr);
                  this.gbx5A.Controls.Add(this.lblMftrg_XmptGood);
                  this.gbx5A.Controls.Add(this.cmbOpted_10pc);
                  this.gbx5A.Controls.Add(this.cmbMftrg_XmptGood);
                  this.gbx5A.Controls.Add(this.lblOpted_10pc);
                  this.gbx5A.Controls.Add(this.lblSeperate_Acc);
                  this.gbx5A.Controls.Add(this.cmbSeperate_Acc);
                  this.gbx5A.Location = new System.Drawing.Point(317, 10);
                  this.gbx5A.Name = "gbx5A";
                  this.gbx5A.Size = new System.Drawing.Size(446, 160);
                  this.gbx5A.TabIndex = 15;
                  this.gbx5A.TabStop = false;
                  this.gbx5A.Text = "[Clause 5A]";
                  //
                  // lblXmptd_NonTxbl
                  //
                  this.lblXmptd_NonTxbl.Location = new System.Drawing.Point(25, 22);
                  this.lblXmptd_NonTxbl.Name = "lblXmptd_NonTxbl";
                  this.lblXmptd_NonTxbl.Size = new System.Drawing.Size(283, 13);
                  this.lblXmptd_NonTxbl.TabIndex = 16;
                  this.lblXmptd_NonTxbl.Text = "a. Any Exempted / Non Taxable Service  ?";
                  this.lblXmptd_NonTxbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                  //
                  // cmbOpted_C_Cr
                  //
                  this.cmbOpted_C_Cr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbOpted_C_Cr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbOpted_C_Cr.FormattingEnabled = true;
                  this.cmbOpted_C_Cr.Location = new System.Drawing.Point(313, 129);
                  this.cmbOpted_C_Cr.Name = "cmbOpted_C_Cr";
                  this.cmbOpted_C_Cr.Size = new System.Drawing.Size(121, 21);
                  this.cmbOpted_C_Cr.TabIndex = 25;
                  //
                  // cmbXmptd_NonTxbl
                  //
                  this.cmbXmptd_NonTxbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbXmptd_NonTxbl.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbXmptd_NonTxbl.FormattingEnabled = true;
                  this.cmbXmptd_NonTxbl.Location = new System.Drawing.Point(313, 17);
                  this.cmbXmptd_NonTxbl.Name = "cmbXmptd_NonTxbl";
                  this.cmbXmptd_NonTxbl.Size = new System.Drawing.Size(121, 20);
                  this.cmbXmptd_NonTxbl.TabIndex = 17;
                  //
                  // lblOpted_C_Cr
                  //
                  this.lblOpted_C_Cr.Location = new System.Drawing.Point(6, 133);
                  this.lblOpted_C_Cr.Name = "lblOpted_C_Cr";
                  this.lblOpted_C_Cr.Size = new System.Drawing.Size(304, 14);
                  this.lblOpted_C_Cr.TabIndex = 24;
                  this.lblOpted_C_Cr.Text = "d(ii). Opted to pay Amt. equal to CENVAT Cr. ?";
                  //
                  // lblMftrg_XmptGood
                  //
                  this.lblMftrg_XmptGood.Location = new System.Drawing.Point(29, 48);
                  this.lblMftrg_XmptGood.Name = "lblMftrg_XmptGood";
                  this.lblMftrg_XmptGood.Size = new System.Drawing.Size(279, 14);
                  this.lblMftrg_XmptGood.TabIndex = 18;
                  this.lblMftrg_XmptGood.Text = "b. Manufacturing Any Exempted  Goods  ?";
                  this.lblMftrg_XmptGood.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                  //
                  // cmbOpted_10pc
                  //
                  this.cmbOpted_10pc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbOpted_10pc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbOpted_10pc.FormattingEnabled = true;
                  this.cmbOpted_10pc.Location = new System.Drawing.Point(313, 101);
                  this.cmbOpted_10pc.Name = "cmbOpted_10pc";
                  this.cmbOpted_10pc.Size = new System.Drawing.Size(121, 21);
                  this.cmbOpted_10pc.TabIndex = 23;
                  //
                  // cmbMftrg_XmptGood
                  //
                  this.cmbMftrg_XmptGood.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbMftrg_XmptGood.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbMftrg_XmptGood.FormattingEnabled = true;
                  this.cmbMftrg_XmptGood.Location = new System.Drawing.Point(313, 45);
                  this.cmbMftrg_XmptGood.Name = "cmbMftrg_XmptGood";
                  this.cmbMftrg_XmptGood.Size = new System.Drawing.Size(121, 20);
                  this.cmbMftrg_XmptGood.TabIndex = 19;
                  //
                  // lblOpted_10pc
                  //
                  this.lblOpted_10pc.Location = new System.Drawing.Point(8, 105);
                  this.lblOpted_10pc.Name = "lblOpted_10pc";
                  this.lblOpted_10pc.Size = new System.Drawing.Size(303, 14);
                  this.lblOpted_10pc.TabIndex = 22;
                  this.lblOpted_10pc.Text = "d(i).  Opted to pay Amt. equal to 10% && 8% ?";
                  //
                  // lblSeperate_Acc
                  //
                  this.lblSeperate_Acc.Location = new System.Drawing.Point(97, 76);
                  this.lblSeperate_Acc.Name = "lblSeperate_Acc";
                  this.lblSeperate_Acc.Size = new System.Drawing.Size(211, 14);
                  this.lblSeperate_Acc.TabIndex = 20;
                  this.lblSeperate_Acc.Text = "c. Maintaining Seperate A/cs  ?";
                  this.lblSeperate_Acc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                  //
                  // cmbSeperate_Acc
                  //
                  this.cmbSeperate_Acc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbSeperate_Acc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbSeperate_Acc.FormattingEnabled = true;
                  this.cmbSeperate_Acc.ItemHeight = 13;
                  this.cmbSeperate_Acc.Location = new System.Drawing.Point(313, 73);
                  this.cmbSeperate_Acc.Name = "cmbSeperate_Acc";
                  this.cmbSeperate_Acc.Size = new System.Drawing.Size(121, 21);
                  this.cmbSeperate_Acc.TabIndex = 21;
                  //
                  // cmbOrgnl_Rvsd
                  //
                  this.cmbOrgnl_Rvsd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbOrgnl_Rvsd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbOrgnl_Rvsd.FormattingEnabled = true;
                  this.cmbOrgnl_Rvsd.Location = new System.Drawing.Point(129, 21);
                  this.cmbOrgnl_Rvsd.Name = "cmbOrgnl_Rvsd";
                  this.cmbOrgnl_Rvsd.Size = new System.Drawing.Size(121, 21);
                  this.cmbOrgnl_Rvsd.TabIndex = 2;
                  //
                  // lblOrgnl_Rvsd
                  //
                  this.lblOrgnl_Rvsd.Location = new System.Drawing.Point(12, 25);
                  this.lblOrgnl_Rvsd.Name = "lblOrgnl_Rvsd";
                  this.lblOrgnl_Rvsd.Size = new System.Drawing.Size(112, 14);
                  this.lblOrgnl_Rvsd.TabIndex = 1;
                  this.lblOrgnl_Rvsd.Text = "Return Status  ?";
                  //
                  // cmbConstitutn
                  //
                  this.cmbConstitutn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbConstitutn.DropDownWidth = 175;
                  this.cmbConstitutn.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbConstitutn.FormattingEnabled = true;
                  this.cmbConstitutn.ItemHeight = 12;
                  this.cmbConstitutn.Location = new System.Drawing.Point(129, 159);
                  this.cmbConstitutn.Name = "cmbConstitutn";
                  this.cmbConstitutn.Size = new System.Drawing.Size(121, 20);
                  this.cmbConstitutn.TabIndex = 10;
                  //
                  // lblConstitutn
                  //
                  this.lblConstitutn.Location = new System.Drawing.Point(11, 165);
                  this.lblConstitutn.Name = "lblConstitutn";
                  this.lblConstitutn.Size = new System.Drawing.Size(101, 14);
                  this.lblConstitutn.TabIndex = 9;
                  this.lblConstitutn.Text = "Constitution  ?";
                  //
                  // tbPrmse_Cd
                  //
                  this.tbPrmse_Cd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.tbPrmse_Cd.Location = new System.Drawing.Point(129, 125);
                  this.tbPrmse_Cd.MaxLength = 12;
                  this.tbPrmse_Cd.Name = "tbPrmse_Cd";
                  this.tbPrmse_Cd.Size = new System.Drawing.Size(121, 21);
                  this.tbPrmse_Cd.TabIndex = 8;
                  //
                  // lblPrmse_Cd
                  //
                  this.lblPrmse_Cd.Location = new System.Drawing.Point(11, 128);
                  this.lblPrmse_Cd.Name = "lblPrmse_Cd";
                  this.lblPrmse_Cd.Size = new System.Drawing.Size(116, 14);
                  this.lblPrmse_Cd.TabIndex = 7;
                  this.lblPrmse_Cd.Text = "Premises Code #";
                  this.lblPrmse_Cd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                  //
                  // tbLTU_City
                  //
                  this.tbLTU_City.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.tbLTU_City.Location = new System.Drawing.Point(129, 91);
                  this.tbLTU_City.MaxLength = 20;
                  this.tbLTU_City.Name = "tbLTU_City";
                  this.tbLTU_City.Size = new System.Drawing.Size(121, 21);
                  this.tbLTU_City.TabIndex = 6;
                  //
                  // lblLTU_City
                  //
                  this.lblLTU_City.Location = new System.Drawing.Point(11, 95);
                  this.lblLTU_City.Name = "lblLTU_City";
                  this.lblLTU_City.Size = new System.Drawing.Size(103, 15);
                  this.lblLTU_City.TabIndex = 5;
                  this.lblLTU_City.Text = "LTU City Name";
                  this.lblLTU_City.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                  //
                  // cmbLarge_TxPayer
                  //
                  this.cmbLarge_TxPayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbLarge_TxPayer.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbLarge_TxPayer.FormattingEnabled = true;
                  this.cmbLarge_TxPayer.Location = new System.Drawing.Point(129, 57);
                  this.cmbLarge_TxPayer.Name = "cmbLarge_TxPayer";
                  this.cmbLarge_TxPayer.Size = new System.Drawing.Size(121, 20);
                  this.cmbLarge_TxPayer.TabIndex = 4;
                  //
                  // lblLarge_TxPayer
                  //
                  this.lblLarge_TxPayer.Location = new System.Drawing.Point(11, 50);
                  this.lblLarge_TxPayer.Name = "lblLarge_TxPayer";
                  this.lblLarge_TxPayer.Size = new System.Drawing.Size(112, 31);
                  this.lblLarge_TxPayer.TabIndex = 3;
                  this.lblLarge_TxPayer.Text = "Operate as Large Taxpayer";
                  this.lblLarge_TxPayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                  //
                  // tbDisplayCategories
                  //
                  this.tbDisplayCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                  this.tbDisplayCategories.Location = new System.Drawing.Point(444, 231);
                  this.tbDisplayCategories.Multiline = true;
                  this.tbDisplayCategories.Name = "tbDisplayCategories";
                  this.tbDisplayCategories.ReadOnly = true;
                  this.tbDisplayCategories.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                  this.tbDisplayCategories.Size = new System.Drawing.Size(319, 129);
                  this.tbDisplayCategories.TabIndex = 68;
                  //
                  // lblDisplayCategories
                  //
                  this.lblDisplayCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblDisplayCategories.BackColor = System.Drawing.Color.Tan;
                  this.lblDisplayCategories.Location = new System.Drawing.Point(444, 214);
                  this.lblDisplayCategories.Name = "lblDisplayCategories";
                  this.lblDisplayCategories.Size = new System.Drawing.Size(319, 16);
                  this.lblDisplayCategories.TabIndex = 67;
                  this.lblDisplayCategories.Text = "Categories  Used  for  Selected  Premises :";
                  this.lblDisplayCategories.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // lblReturn_Dt_Str
                  //
                  this.lblReturn_Dt_Str.Location = new System.Drawing.Point(11, 345);
                  this.lblReturn_Dt_Str.Name = "lblReturn_Dt_Str";
                  this.lblReturn_Dt_Str.Size = new System.Drawing.Size(50, 14);
                  this.lblReturn_Dt_Str.TabIndex = 51;
                  this.lblReturn_Dt_Str.Text = "D a t e";
                  //
                  // lblPlace
                  //
                  this.lblPlace.Location = new System.Drawing.Point(187, 345);
                  this.lblPlace.Name = "lblPlace";
                  this.lblPlace.Size = new System.Drawing.Size(60, 15);
                  this.lblPlace.TabIndex = 53;
                  this.lblPlace.Text = "P l a c e";

                  //
                  // tbReturn_Dt_Str
                  //
                  this.tbReturn_Dt_Str.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.tbReturn_Dt_Str.Location = new System.Drawing.Point(63, 341);
                  this.tbReturn_Dt_Str.Name = "tbReturn_Dt_Str";
                  this.tbReturn_Dt_Str.Size = new System.Drawing.Size(90, 21);
                  this.tbReturn_Dt_Str.TabIndex = 52;
                  this.tbReturn_Dt_Str.Text = "dd/mm/yyyy";
                  this.tbReturn_Dt_Str.Enter += new System.EventHandler(this.EnterDate);
                  this.tbReturn_Dt_Str.Leave += new System.EventHandler(this.LeaveDate);
                  this.tbReturn_Dt_Str.Validating += new CancelEventHandler(this.ValidatingDate);

                  //
                  // tbPlace
                  //
                  this.tbPlace.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.tbPlace.Location = new System.Drawing.Point(252, 341);
                  this.tbPlace.Name = "tbPlace";
                  this.tbPlace.Size = new System.Drawing.Size(164, 21);
                  this.tbPlace.TabIndex = 54;
                  //
                  // tp_3F
                  //
                  this.tp_3F.Controls.Add(this.tcClause3F);
                  this.tp_3F.Controls.Add(this.lblCategory);
                  this.tp_3F.Controls.Add(this.cmbCategory);
                  this.tp_3F.Location = new System.Drawing.Point(4, 22);
                  this.tp_3F.Name = "tp_3F";
                  this.tp_3F.Padding = new System.Windows.Forms.Padding(3);
                  this.tp_3F.Size = new System.Drawing.Size(773, 371);
                  this.tp_3F.TabIndex = 7;
                  this.tp_3F.Text = "Clause 3F";
                  this.tp_3F.UseVisualStyleBackColor = true;
                  //
                  // tcClause3F
                  //
                  this.tcClause3F.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right));
                  this.tcClause3F.Controls.Add(this.tpClause3F1);
                  this.tcClause3F.Controls.Add(this.tpClause3F2);
                  this.tcClause3F.Controls.Add(this.tpClause3Othr);
                  this.tcClause3F.Location = new System.Drawing.Point(9, 33);
                  this.tcClause3F.Name = "tcClause3F";
                  this.tcClause3F.SelectedIndex = 0;
                  this.tcClause3F.Size = new System.Drawing.Size(758, 332);
                  this.tcClause3F.TabIndex = 2;
                  //
                  // tpClause3F1
                  //
                  this.tpClause3F1.Controls.Add(this.lblPymntMn);
                  this.tpClause3F1.Controls.Add(this.dgv_3F1);
                  this.tpClause3F1.Location = new System.Drawing.Point(4, 22);
                  this.tpClause3F1.Name = "tpClause3F1";
                  this.tpClause3F1.Padding = new System.Windows.Forms.Padding(3);
                  this.tpClause3F1.Size = new System.Drawing.Size(750, 306);
                  this.tpClause3F1.TabIndex = 0;
                  this.tpClause3F1.Text = "Clause 3F(1)";
                  this.tpClause3F1.UseVisualStyleBackColor = true;
                  //
                  // lblPymntMn
                  //
                  this.lblPymntMn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblPymntMn.BackColor = System.Drawing.Color.Tan;
                  this.lblPymntMn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblPymntMn.Location = new System.Drawing.Point(6, 3);
                  this.lblPymntMn.Name = "lblPymntMn";
                  this.lblPymntMn.Size = new System.Drawing.Size(738, 16);
                  this.lblPymntMn.TabIndex = 3;
                  this.lblPymntMn.Text = "[ 3F(1) ]  Service Tax payablePayment Details";
                  this.lblPymntMn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_3F1
                  //
                  this.dgv_3F1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_3F1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_3F1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc3F1_Month,
                                  this.dgvc3F1_R_Amt1,
                                  this.dgvc3F1_R_Amt2,
                                  this.dgvc3F1_R_Amt3,
                                  this.dgvc3F1_R_Amt4,
                                  this.dgvc3F1_R_Amt5,
                                  this.dgvc3F1_R_Amt6,
                                  this.dgvc3F1_R_Amt7,
                                  this.dgvc3F1_R_Amt8,
                                  this.dgvc3F1_R_Amt9,
                                  this.dgvc3F1_R_Amt10,
                                  this.dgvc3F1_R_Amt11,
                                  this.dgvc3F1_R_Amt12,
                                  this.dgvc3F1_R_Amt13,
                                  this.dgvc3F1_R_Amt15,
                                  this.dgvc3F1_R_Amt16,
                                  this.dgvc3F1_R_Amt17,
                                  this.dgvc3F1_R_Amt18});
                  this.dgv_3F1.Location = new System.Drawing.Point(6, 20);
                  this.dgv_3F1.Name = "dgv_3F1";
                  this.dgv_3F1.RowHeadersWidth = 25;
                  dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_3F1.RowsDefaultCellStyle = dataGridViewCellStyle1;
                  this.dgv_3F1.Size = new System.Drawing.Size(738, 280);
                  this.dgv_3F1.TabIndex = 2;
                  this.dgv_3F1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgv_3F1);
                  this.dgv_3F1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
                  //
                  // dgvc3F1_Month
                  // 
                  this.dgvc3F1_Month.DataPropertyName = "MonthStr";
                  this.dgvc3F1_Month.Frozen = true;
                  this.dgvc3F1_Month.HeaderText = "Month";
                  this.dgvc3F1_Month.MaxInputLength = 20;
                  this.dgvc3F1_Month.Name = "dgvc3F1_Month";
                  this.dgvc3F1_Month.Width = 80;
                  //
                  // dgvc3F1_R_Amt1
                  //
                  this.dgvc3F1_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle2.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle2.Format = "N0";
                  dataGridViewCellStyle2.NullValue = null;
                  this.dgvc3F1_R_Amt1.DefaultCellStyle = dataGridViewCellStyle2;
                  this.dgvc3F1_R_Amt1.HeaderText = "Gross Amount received against service provided";
                  this.dgvc3F1_R_Amt1.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt1.Name = "dgvc3F1_R_Amt1";
                  this.dgvc3F1_R_Amt1.Width = 90;
                  //
                  // dgvc3F1_R_Amt2
                  //
                  this.dgvc3F1_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle3.Format = "N0";
                  dataGridViewCellStyle3.NullValue = null;
                  this.dgvc3F1_R_Amt2.DefaultCellStyle = dataGridViewCellStyle3;
                  this.dgvc3F1_R_Amt2.HeaderText = "Gross Amount received in\u00A0advance";
                  this.dgvc3F1_R_Amt2.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt2.Name = "dgvc3F1_R_Amt2";
                  this.dgvc3F1_R_Amt2.Width = 90;
                  //
                  // dgvc3F1_R_Amt3
                  //
                  this.dgvc3F1_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle4.Format = "N0";
                  dataGridViewCellStyle4.NullValue = null;
                  this.dgvc3F1_R_Amt3.DefaultCellStyle = dataGridViewCellStyle4;
                  this.dgvc3F1_R_Amt3.HeaderText = "Money equivalent";
                  this.dgvc3F1_R_Amt3.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt3.Name = "dgvc3F1_R_Amt3";
                  this.dgvc3F1_R_Amt3.Width = 80;
                  //
                  // dgvc3F1_R_Amt4
                  //
                  this.dgvc3F1_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle5.Format = "N0";
                  this.dgvc3F1_R_Amt4.DefaultCellStyle = dataGridViewCellStyle5;
                  this.dgvc3F1_R_Amt4.HeaderText = "Amount rcvd. against Export\u00A0of Service";
                  this.dgvc3F1_R_Amt4.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt4.Name = "dgvc3F1_R_Amt4";
                  this.dgvc3F1_R_Amt4.Width = 90;
                  //
                  // dgvc3F1_R_Amt5
                  //
                  this.dgvc3F1_R_Amt5.DataPropertyName = "R_Amt5";
                  dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle6.Format = "N0";
                  this.dgvc3F1_R_Amt5.DefaultCellStyle = dataGridViewCellStyle6;
                  this.dgvc3F1_R_Amt5.HeaderText = "Amount rcvd. towards Exempted Service";
                  this.dgvc3F1_R_Amt5.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt5.Name = "dgvc3F1_R_Amt5";
                  this.dgvc3F1_R_Amt5.Width = 90;
                  //
                  // dgvc3F1_R_Amt6
                  //
                  this.dgvc3F1_R_Amt6.DataPropertyName = "R_Amt6";
                  dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle7.Format = "N0";
                  this.dgvc3F1_R_Amt6.DefaultCellStyle = dataGridViewCellStyle7;
                  this.dgvc3F1_R_Amt6.HeaderText = "Amount rcvd. as Pure Agent";
                  this.dgvc3F1_R_Amt6.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt6.Name = "dgvc3F1_R_Amt6";
                  this.dgvc3F1_R_Amt6.Width = 90;
                  //
                  // dgvc3F1_R_Amt7
                  //
                  this.dgvc3F1_R_Amt7.DataPropertyName = "R_Amt7";
                  dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle8.Format = "N0";
                  this.dgvc3F1_R_Amt7.DefaultCellStyle = dataGridViewCellStyle8;
                  this.dgvc3F1_R_Amt7.HeaderText = "Abatement claimed";
                  this.dgvc3F1_R_Amt7.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt7.Name = "dgvc3F1_R_Amt7";
                  this.dgvc3F1_R_Amt7.Width = 90;
                  //
                  // dgvc3F1_R_Amt8
                  //
                  this.dgvc3F1_R_Amt8.DataPropertyName = "R_Amt8";
                  dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle9.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle9.Format = "N0";
                  this.dgvc3F1_R_Amt8.DefaultCellStyle = dataGridViewCellStyle9;
                  this.dgvc3F1_R_Amt8.HeaderText = "Taxable Value";
                  this.dgvc3F1_R_Amt8.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt8.Name = "dgvc3F1_R_Amt8";
                  this.dgvc3F1_R_Amt8.ReadOnly = true;
                  this.dgvc3F1_R_Amt8.Width = 90;
                  //
                  // dgvc3F1_R_Amt9
                  //
                  this.dgvc3F1_R_Amt9.DataPropertyName = "R_Amt9";
                  dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle10.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle10.Format = "N0";
                  this.dgvc3F1_R_Amt9.DefaultCellStyle = dataGridViewCellStyle10;
                  this.dgvc3F1_R_Amt9.HeaderText = "S-Tax @ 5% on Value";
                  this.dgvc3F1_R_Amt9.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt9.Name = "dgvc3F1_R_Amt9";
                  this.dgvc3F1_R_Amt9.Width = 90;
                  //
                  // dgvc3F1_R_Amt10
                  //
                  this.dgvc3F1_R_Amt10.DataPropertyName = "R_Amt10";
                  dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle11.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle11.Format = "N0";
                  this.dgvc3F1_R_Amt10.DefaultCellStyle = dataGridViewCellStyle11;
                  this.dgvc3F1_R_Amt10.HeaderText = "S-Tax @ 8% on Value";
                  this.dgvc3F1_R_Amt10.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt10.Name = "dgvc3F1_R_Amt10";
                  this.dgvc3F1_R_Amt10.Width = 90;
                  //
                  // dgvc3F1_R_Amt11
                  //
                  this.dgvc3F1_R_Amt11.DataPropertyName = "R_Amt11";
                  dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle12.Format = "N0";
                  this.dgvc3F1_R_Amt11.DefaultCellStyle = dataGridViewCellStyle12;
                  this.dgvc3F1_R_Amt11.HeaderText = "S-Tax @ 10% on Value";
                  this.dgvc3F1_R_Amt11.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt11.Name = "dgvc3F1_R_Amt11";
                  this.dgvc3F1_R_Amt11.Width = 90;
                  //
                  // dgvc3F1_R_Amt12
                  //
                  this.dgvc3F1_R_Amt12.DataPropertyName = "R_Amt12";
                  dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle13.Format = "N0";
                  this.dgvc3F1_R_Amt12.DefaultCellStyle = dataGridViewCellStyle13;
                  this.dgvc3F1_R_Amt12.HeaderText = "S-Tax @ 12% on Value";
                  this.dgvc3F1_R_Amt12.MaxInputLength = 14;
                  this.dgvc3F1_R_Amt12.Name = "dgvc3F1_R_Amt12";
                  this.dgvc3F1_R_Amt12.Width = 90;
                  //
                  // dgvc3F1_R_Amt13
                  //
                  this.dgvc3F1_R_Amt13.DataPropertyName = "R_Amt13";
                  dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle14.Format = "N2";
                  this.dgvc3F1_R_Amt13.DefaultCellStyle = dataGridViewCellStyle14;
                  this.dgvc3F1_R_Amt13.HeaderText = "Other %";
                  this.dgvc3F1_R_Amt13.MaxInputLength = 7;
                  this.dgvc3F1_R_Amt13.Name = "dgvc3F1_R_Amt13";
                  this.dgvc3F1_R_Amt13.Width = 70;
                  //
                  // dgvc3F1_R_Amt15
                  //
                  this.dgvc3F1_R_Amt15.DataPropertyName = "R_Amt15";
                  dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle15.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle15.Format = "N0";
                  this.dgvc3F1_R_Amt15.DefaultCellStyle = dataGridViewCellStyle15;
                  this.dgvc3F1_R_Amt15.HeaderText = "S-Tax @ Other on Value";
                  this.dgvc3F1_R_Amt15.MaxInputLength = 15;
                  this.dgvc3F1_R_Amt15.Name = "dgvc3F1_R_Amt15";
                  this.dgvc3F1_R_Amt15.Width = 90;
                  //
                  // dgvc3F1_R_Amt16
                  //
                  this.dgvc3F1_R_Amt16.DataPropertyName = "R_Amt16";
                  dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle16.Format = "N0";
                  this.dgvc3F1_R_Amt16.DefaultCellStyle = dataGridViewCellStyle16;
                  this.dgvc3F1_R_Amt16.HeaderText = "Service Tax Payable";
                  this.dgvc3F1_R_Amt16.MaxInputLength = 15;
                  this.dgvc3F1_R_Amt16.Name = "dgvc3F1_R_Amt16";
                  this.dgvc3F1_R_Amt16.ReadOnly = true;
                  this.dgvc3F1_R_Amt16.Width = 90;
                  //
                  // dgvc3F1_R_Amt17
                  //
                  this.dgvc3F1_R_Amt17.DataPropertyName = "R_Amt17";
                  dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle17.Format = "N0";
                  this.dgvc3F1_R_Amt17.DefaultCellStyle = dataGridViewCellStyle17;
                  this.dgvc3F1_R_Amt17.HeaderText = "Education Cess payable";
                  this.dgvc3F1_R_Amt17.MaxInputLength = 15;
                  this.dgvc3F1_R_Amt17.Name = "dgvc3F1_R_Amt17";
                  this.dgvc3F1_R_Amt17.ReadOnly = true;
                  this.dgvc3F1_R_Amt17.Width = 90;
                  //
                  // dgvc3F1_R_Amt18
                  //
                  this.dgvc3F1_R_Amt18.DataPropertyName = "R_Amt18";
                  dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle18.Format = "N0";
                  this.dgvc3F1_R_Amt18.DefaultCellStyle = dataGridViewCellStyle18;
                  this.dgvc3F1_R_Amt18.HeaderText = "SH-Education Cess payable";
                  this.dgvc3F1_R_Amt18.MaxInputLength = 15;
                  this.dgvc3F1_R_Amt18.Name = "dgvc3F1_R_Amt18";
                  this.dgvc3F1_R_Amt18.ReadOnly = true;
                  this.dgvc3F1_R_Amt18.Width = 90;
                  //
                  // tpClause3F2
                  //
                  this.tpClause3F2.Controls.Add(this.lblPymntOthr);
                  this.tpClause3F2.Controls.Add(this.dgv_3F2);
                  this.tpClause3F2.Location = new System.Drawing.Point(4, 22);
                  this.tpClause3F2.Name = "tpClause3F2";
                  this.tpClause3F2.Padding = new System.Windows.Forms.Padding(3);
                  this.tpClause3F2.Size = new System.Drawing.Size(750, 306);
                  this.tpClause3F2.TabIndex = 1;
                  this.tpClause3F2.Text = "Clause 3F(2)";
                  this.tpClause3F2.UseVisualStyleBackColor = true;
                  //
                  // lblPymntOthr
                  //
                  this.lblPymntOthr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblPymntOthr.BackColor = System.Drawing.Color.Tan;
                  this.lblPymntOthr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblPymntOthr.Location = new System.Drawing.Point(6, 3);
                  this.lblPymntOthr.Name = "lblPymntOthr";
                  this.lblPymntOthr.Size = new System.Drawing.Size(738, 16);
                  this.lblPymntOthr.TabIndex = 7;
                  this.lblPymntOthr.Text = "[ 4B ]  Details of Other Payments";
                  this.lblPymntOthr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_3F2
                  //
                  this.dgv_3F2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_3F2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_3F2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc3F2_Month,
                                  this.dgvc3F2_R_Amt1,
                                  this.dgvc3F2_R_Amt2,
                                  this.dgvc3F2_R_Amt3,
                                  this.dgvc3F2_R_Amt4,
                                  this.dgvc3F2_R_Amt5,
                                  this.dgvc3F2_R_Amt6,
                                  this.dgvc3F2_R_Amt7});
                  this.dgv_3F2.Location = new System.Drawing.Point(6, 20);
                  this.dgv_3F2.Name = "dgv_3F2";
                  this.dgv_3F2.RowHeadersWidth = 25;
                  dataGridViewCellStyle19.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_3F2.RowsDefaultCellStyle = dataGridViewCellStyle19;
                  this.dgv_3F2.Size = new System.Drawing.Size(738, 281);
                  this.dgv_3F2.TabIndex = 6;
                  this.dgv_3F2.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgv_3F2);
                  this.dgv_3F2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
                  //
                  // dgvc3F2_Month
                  // 
                  this.dgvc3F2_Month.DataPropertyName = "MonthStr";
                  this.dgvc3F2_Month.HeaderText = "Month";
                  this.dgvc3F2_Month.MaxInputLength = 15;
                  this.dgvc3F2_Month.Name = "dgvc3F2_Month";
                  this.dgvc3F2_Month.ReadOnly = true;
                  this.dgvc3F2_Month.Width = 80;
                  //
                  // dgvc3F2_R_Amt1
                  //
                  this.dgvc3F2_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle20.Format = "N0";
                  dataGridViewCellStyle20.NullValue = null;
                  this.dgvc3F2_R_Amt1.DefaultCellStyle = dataGridViewCellStyle20;
                  this.dgvc3F2_R_Amt1.HeaderText = "Gross Amount for Bills Issued";
                  this.dgvc3F2_R_Amt1.MaxInputLength = 15;
                  this.dgvc3F2_R_Amt1.Name = "dgvc3F2_R_Amt1";
                  this.dgvc3F2_R_Amt1.Width = 90;
                  //
                  // dgvc3F2_R_Amt2
                  //
                  this.dgvc3F2_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle21.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle21.Format = "N0";
                  dataGridViewCellStyle21.NullValue = null;
                  this.dgvc3F2_R_Amt2.DefaultCellStyle = dataGridViewCellStyle21;
                  this.dgvc3F2_R_Amt2.HeaderText = "Money Equivalent";
                  this.dgvc3F2_R_Amt2.MaxInputLength = 15;
                  this.dgvc3F2_R_Amt2.Name = "dgvc3F2_R_Amt2";
                  this.dgvc3F2_R_Amt2.Width = 90;
                  //
                  // dgvc3F2_R_Amt3
                  //
                  this.dgvc3F2_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle22.Format = "N0";
                  this.dgvc3F2_R_Amt3.DefaultCellStyle = dataGridViewCellStyle22;
                  this.dgvc3F2_R_Amt3.HeaderText = "Amount charged for\u00A0Export Service";
                  this.dgvc3F2_R_Amt3.MaxInputLength = 15;
                  this.dgvc3F2_R_Amt3.Name = "dgvc3F2_R_Amt3";
                  this.dgvc3F2_R_Amt3.Width = 90;
                  //
                  // dgvc3F2_R_Amt4
                  //
                  this.dgvc3F2_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle23.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle23.Format = "N0";
                  this.dgvc3F2_R_Amt4.DefaultCellStyle = dataGridViewCellStyle23;
                  this.dgvc3F2_R_Amt4.HeaderText = "Amount charged for Exempted Service";
                  this.dgvc3F2_R_Amt4.MaxInputLength = 15;
                  this.dgvc3F2_R_Amt4.Name = "dgvc3F2_R_Amt4";
                  this.dgvc3F2_R_Amt4.Width = 90;
                  //
                  // dgvc3F2_R_Amt5
                  //
                  this.dgvc3F2_R_Amt5.DataPropertyName = "R_Amt5";
                  dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle24.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle24.Format = "N0";
                  this.dgvc3F2_R_Amt5.DefaultCellStyle = dataGridViewCellStyle24;
                  this.dgvc3F2_R_Amt5.HeaderText = "Amount charged as Pure Agent";
                  this.dgvc3F2_R_Amt5.MaxInputLength = 15;
                  this.dgvc3F2_R_Amt5.Name = "dgvc3F2_R_Amt5";
                  this.dgvc3F2_R_Amt5.Width = 90;
                  //
                  // dgvc3F2_R_Amt6
                  //
                  this.dgvc3F2_R_Amt6.DataPropertyName = "R_Amt6";
                  dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle25.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle25.Format = "N0";
                  this.dgvc3F2_R_Amt6.DefaultCellStyle = dataGridViewCellStyle25;
                  this.dgvc3F2_R_Amt6.HeaderText = "Abatement Amount";
                  this.dgvc3F2_R_Amt6.MaxInputLength = 15;
                  this.dgvc3F2_R_Amt6.Name = "dgvc3F2_R_Amt6";
                  this.dgvc3F2_R_Amt6.Width = 90;
                  //
                  // dgvc3F2_R_Amt7
                  //
                  this.dgvc3F2_R_Amt7.DataPropertyName = "R_Amt7";
                  dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle26.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle26.Format = "N0";
                  this.dgvc3F2_R_Amt7.DefaultCellStyle = dataGridViewCellStyle26;
                  this.dgvc3F2_R_Amt7.HeaderText = "Net Taxable amount Charged";
                  this.dgvc3F2_R_Amt7.MaxInputLength = 15;
                  this.dgvc3F2_R_Amt7.Name = "dgvc3F2_R_Amt7";
                  this.dgvc3F2_R_Amt7.ReadOnly = true;
                  this.dgvc3F2_R_Amt7.Width = 90;
                  //
                  // tpClause3Othr
                  //
                  this.tpClause3Othr.Controls.Add(this.lbl3Othrs);
                  this.tpClause3Othr.Controls.Add(this.dgv_3Othr);
                  this.tpClause3Othr.Location = new System.Drawing.Point(4, 22);
                  this.tpClause3Othr.Name = "tpClause3Othr";
                  this.tpClause3Othr.Size = new System.Drawing.Size(750, 306);
                  this.tpClause3Othr.TabIndex = 2;
                  this.tpClause3Othr.Text = "Clause 3 Others";
                  this.tpClause3Othr.UseVisualStyleBackColor = true;
                  //
                  // lbl3Othrs
                  //
                  this.lbl3Othrs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lbl3Othrs.BackColor = System.Drawing.Color.Tan;
                  this.lbl3Othrs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lbl3Othrs.Location = new System.Drawing.Point(-1, 37);
                  this.lbl3Othrs.Name = "lbl3Othrs";
                  this.lbl3Othrs.Size = new System.Drawing.Size(752, 15);
                  this.lbl3Othrs.TabIndex = 7;
                  this.lbl3Othrs.Text = "[ 3 ]  Computation of Service Tax Details";
                  this.lbl3Othrs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                  //
                  // dgv_3Othr
                  //
                  this.dgv_3Othr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_3Othr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_3Othr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc3_R_Amt1,
                                  this.dgvc3_R_Str1,
                                  this.dgvc3_R_Amt2,
                                  this.dgvc3_R_Str2,
                                  this.dgvc3_R_Str3,
                                  this.dgvc3_R_Str4,
                                  this.dgvc3_R_Str5,
                                  this.dgvc3_R_Amt3,
                                  this.dgvc3_R_Str6});
                  this.dgv_3Othr.Location = new System.Drawing.Point(0, 53);
                  this.dgv_3Othr.Name = "dgv_3Othr";
                  this.dgv_3Othr.RowHeadersWidth = 25;
                  dataGridViewCellStyle27.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_3Othr.RowsDefaultCellStyle = dataGridViewCellStyle27;
                  this.dgv_3Othr.Size = new System.Drawing.Size(751, 158);
                  this.dgv_3Othr.TabIndex = 6;
                  //
                  // dgvc3_R_Amt1
                  //
                  this.dgvc3_R_Amt1.DataPropertyName = "Rcvr_Prvdr";
                  this.dgvc3_R_Amt1.DisplayStyleForCurrentCellOnly = true;
                  this.dgvc3_R_Amt1.HeaderText = "Assessee\u00A0As\u00A0?";
                  this.dgvc3_R_Amt1.Name = "dgvc3_R_Amt1";
                  this.dgvc3_R_Amt1.Width = 120;
                  //
                  // dgvc3_R_Str1
                  //
                  this.dgvc3_R_Str1.DataPropertyName = "R_Str1";
                  this.dgvc3_R_Str1.HeaderText = "Sub-clause # of Secn.65";
                  this.dgvc3_R_Str1.MaxInputLength = 5;
                  this.dgvc3_R_Str1.Name = "dgvc3_R_Str1";
                  //
                  // dgvc3_R_Amt2
                  //
                  this.dgvc3_R_Amt2.DataPropertyName = "Xmptn_Notfctn";
                  this.dgvc3_R_Amt2.DisplayStyleForCurrentCellOnly = true;
                  this.dgvc3_R_Amt2.HeaderText = "Exemption Notification\u00A0?";
                  this.dgvc3_R_Amt2.Name = "dgvc3_R_Amt2";
                  //
                  // dgvc3_R_Str2
                  //
                  this.dgvc3_R_Str2.DataPropertyName = "R_Str2";
                  this.dgvc3_R_Str2.HeaderText = "Notification # 1";
                  this.dgvc3_R_Str2.MaxInputLength = 7;
                  this.dgvc3_R_Str2.Name = "dgvc3_R_Str2";
                  //
                  // dgvc3_R_Str3
                  //
                  this.dgvc3_R_Str3.DataPropertyName = "R_Str3";
                  this.dgvc3_R_Str3.HeaderText = "Notification # 2";
                  this.dgvc3_R_Str3.MaxInputLength = 7;
                  this.dgvc3_R_Str3.Name = "dgvc3_R_Str3";
                  //
                  // dgvc3_R_Str4
                  //
                  this.dgvc3_R_Str4.DataPropertyName = "R_Str4";
                  this.dgvc3_R_Str4.HeaderText = "Notification # 3";
                  this.dgvc3_R_Str4.MaxInputLength = 7;
                  this.dgvc3_R_Str4.Name = "dgvc3_R_Str4";
                  //
                  // dgvc3_R_Str5
                  //
                  this.dgvc3_R_Str5.DataPropertyName = "R_Str5";
                  this.dgvc3_R_Str5.HeaderText = "Abatement Srl.#";
                  this.dgvc3_R_Str5.MaxInputLength = 2;
                  this.dgvc3_R_Str5.Name = "dgvc3_R_Str5";
                  //
                  // dgvc3_R_Amt3
                  //
                  this.dgvc3_R_Amt3.DataPropertyName = "Prov_Assd";
                  this.dgvc3_R_Amt3.DisplayStyleForCurrentCellOnly = true;
                  this.dgvc3_R_Amt3.HeaderText = "Provisionally Assessed\u00A0?";
                  this.dgvc3_R_Amt3.Name = "dgvc3_R_Amt3";
                  this.dgvc3_R_Amt3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                  this.dgvc3_R_Amt3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                  //
                  // dgvc3_R_Str6
                  //
                  this.dgvc3_R_Str6.DataPropertyName = "R_Str6";
                  this.dgvc3_R_Str6.HeaderText = "Prov.AO #";
                  this.dgvc3_R_Str6.MaxInputLength = 6;
                  this.dgvc3_R_Str6.Name = "dgvc3_R_Str6";
                  //
                  // lblCategory
                  //
                  this.lblCategory.BackColor = System.Drawing.Color.Transparent;
                  this.lblCategory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
                  this.lblCategory.ForeColor = System.Drawing.SystemColors.ActiveCaption;
                  this.lblCategory.Location = new System.Drawing.Point(9, 8);
                  this.lblCategory.Name = "lblCategory";
                  this.lblCategory.Size = new System.Drawing.Size(129, 16);
                  this.lblCategory.TabIndex = 1;
                  this.lblCategory.Text = "Select  Category :";
                  //
                  // cmbCategory
                  //
                  this.cmbCategory.BackColor = System.Drawing.SystemColors.Info;
                  this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbCategory.FormattingEnabled = true;
                  this.cmbCategory.Location = new System.Drawing.Point(143, 6);
                  this.cmbCategory.Name = "cmbCategory";
                  this.cmbCategory.Size = new System.Drawing.Size(347, 21);
                  this.cmbCategory.TabIndex = 0;
                  //
                  // tp_4A1
                  //
                  this.tp_4A1.Controls.Add(this.lbl_4A1);
                  this.tp_4A1.Controls.Add(this.dgv_4A1);
                  this.tp_4A1.Location = new System.Drawing.Point(4, 22);
                  this.tp_4A1.Name = "tp_4A1";
                  this.tp_4A1.Size = new System.Drawing.Size(773, 371);
                  this.tp_4A1.TabIndex = 8;
                  this.tp_4A1.Text = "4A(1)";
                  this.tp_4A1.UseVisualStyleBackColor = true;
                  //
                  // lbl_4A1
                  //
                  this.lbl_4A1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lbl_4A1.BackColor = System.Drawing.Color.Tan;
                  this.lbl_4A1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lbl_4A1.Location = new System.Drawing.Point(9, 4);
                  this.lbl_4A1.Name = "lbl_4A1";
                  this.lbl_4A1.Size = new System.Drawing.Size(754, 16);
                  this.lbl_4A1.TabIndex = 5;
                  this.lbl_4A1.Text = "[ 4A(1) ]  Service Tax, Education Cess Paid";
                  this.lbl_4A1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_4A1
                  //
                  this.dgv_4A1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_4A1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_4A1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc4A1_Month,
                                  this.dgvc4A1_R_Amt1,
                                  this.dgvc4A1_R_Amt2,
                                  this.dgvc4A1_R_Amt23,
                                  this.dgvc4A1_R_Amt3,
                                  this.dgvc4A1_R_Amt4,
                                  this.dgvc4A1_R_Amt5,
                                  this.dgvc4A1_R_Amt6,
                                  this.dgvc4A1_R_Amt24,
                                  this.dgvc4A1_R_Amt7,
                                  this.dgvc4A1_R_Amt8,
                                  this.dgvc4A1_R_Amt9,
                                  this.dgvc4A1_R_Amt10,
                                  this.dgvc4A1_R_Amt25,
                                  this.dgvc4A1_R_Amt11,
                                  this.dgvc4A1_R_Amt12,
                                  this.dgvc4A1_R_Amt13,
                                  this.dgvc4A1_R_Amt14,
                                  this.dgvc4A1_R_Amt15,
                                  this.dgvc4A1_R_Amt16,
                                  this.dgvc4A1_R_Amt17,
                                  this.dgvc4A1_R_Amt18,
                                  this.dgvc4A1_R_Amt19,
                                  this.dgvc4A1_R_Amt20,
                                  this.dgvc4A1_R_Amt21,
                                  this.dgvc4A1_R_Amt22});
                  this.dgv_4A1.Location = new System.Drawing.Point(10, 21);
                  this.dgv_4A1.Name = "dgv_4A1";
                  this.dgv_4A1.RowHeadersWidth = 25;
                  dataGridViewCellStyle28.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_4A1.RowsDefaultCellStyle = dataGridViewCellStyle28;
                  this.dgv_4A1.Size = new System.Drawing.Size(753, 345);
                  this.dgv_4A1.TabIndex = 4;
                  //
                  // dgvc4A1_Month
                  //
                  this.dgvc4A1_Month.DataPropertyName = "MonthStr";
                  this.dgvc4A1_Month.Frozen = true;
                  this.dgvc4A1_Month.HeaderText = "Month";
                  this.dgvc4A1_Month.MaxInputLength = 15;
                  this.dgvc4A1_Month.Name = "dgvc4A1_Month";
                  this.dgvc4A1_Month.Width = 80;
                  //
                  // dgvc4A1_R_Amt1
                  //
                  this.dgvc4A1_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle29.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle29.Format = "N0";
                  dataGridViewCellStyle29.NullValue = null;
                  this.dgvc4A1_R_Amt1.DefaultCellStyle = dataGridViewCellStyle29;
                  this.dgvc4A1_R_Amt1.HeaderText = "S-Tax paid in Cash";
                  this.dgvc4A1_R_Amt1.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt1.Name = "dgvc4A1_R_Amt1";
                  this.dgvc4A1_R_Amt1.Width = 90;
                  //
                  // dgvc4A1_R_Amt2
                  //
                  this.dgvc4A1_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle30.Format = "N0";
                  dataGridViewCellStyle30.NullValue = null;
                  this.dgvc4A1_R_Amt2.DefaultCellStyle = dataGridViewCellStyle30;
                  this.dgvc4A1_R_Amt2.HeaderText = "S-Tax paid by CENVAT credit";
                  this.dgvc4A1_R_Amt2.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt2.Name = "dgvc4A1_R_Amt2";
                  this.dgvc4A1_R_Amt2.Width = 90;
                  //
                  // dgvc4A1_R_Amt23
                  //
                  this.dgvc4A1_R_Amt23.DataPropertyName = "R_Amt23";
                  dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle31.Format = "N0";
                  this.dgvc4A1_R_Amt23.DefaultCellStyle = dataGridViewCellStyle31;
                  this.dgvc4A1_R_Amt23.HeaderText = "S-Tax Amt earlier paid in Advance";
                  this.dgvc4A1_R_Amt23.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt23.Name = "dgvc4A1_R_Amt23";
                  //
                  // dgvc4A1_R_Amt3
                  //
                  this.dgvc4A1_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle32.Format = "N0";
                  dataGridViewCellStyle32.NullValue = null;
                  this.dgvc4A1_R_Amt3.DefaultCellStyle = dataGridViewCellStyle32;
                  this.dgvc4A1_R_Amt3.HeaderText = "S-Tax paid by Rule 6(3)";
                  this.dgvc4A1_R_Amt3.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt3.Name = "dgvc4A1_R_Amt3";
                  this.dgvc4A1_R_Amt3.Width = 90;
                  //
                  // dgvc4A1_R_Amt4
                  //
                  this.dgvc4A1_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle33.Format = "N0";
                  this.dgvc4A1_R_Amt4.DefaultCellStyle = dataGridViewCellStyle33;
                  this.dgvc4A1_R_Amt4.HeaderText = "S-Tax paid by Rule 6(4A)";
                  this.dgvc4A1_R_Amt4.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt4.Name = "dgvc4A1_R_Amt4";
                  this.dgvc4A1_R_Amt4.Width = 90;
                  //
                  // dgvc4A1_R_Amt5
                  //
                  this.dgvc4A1_R_Amt5.DataPropertyName = "R_Amt5";
                  dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle34.Format = "N0";
                  this.dgvc4A1_R_Amt5.DefaultCellStyle = dataGridViewCellStyle34;
                  this.dgvc4A1_R_Amt5.HeaderText = "E-Cess paid in Cash";
                  this.dgvc4A1_R_Amt5.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt5.Name = "dgvc4A1_R_Amt5";
                  this.dgvc4A1_R_Amt5.Width = 80;
                  //
                  // dgvc4A1_R_Amt6
                  //
                  this.dgvc4A1_R_Amt6.DataPropertyName = "R_Amt6";
                  dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle35.Format = "N0";
                  this.dgvc4A1_R_Amt6.DefaultCellStyle = dataGridViewCellStyle35;
                  this.dgvc4A1_R_Amt6.HeaderText = "E-Cess paid by CENVAT credit";
                  this.dgvc4A1_R_Amt6.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt6.Name = "dgvc4A1_R_Amt6";
                  this.dgvc4A1_R_Amt6.Width = 80;
                  //
                  // dgvc4A1_R_Amt24
                  //
                  this.dgvc4A1_R_Amt24.DataPropertyName = "R_Amt24";
                  dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle36.Format = "N0";
                  this.dgvc4A1_R_Amt24.DefaultCellStyle = dataGridViewCellStyle36;
                  this.dgvc4A1_R_Amt24.HeaderText = "E-Cess Amt earlier paid in Advance";
                  this.dgvc4A1_R_Amt24.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt24.Name = "dgvc4A1_R_Amt24";
                  //
                  // dgvc4A1_R_Amt7
                  //
                  this.dgvc4A1_R_Amt7.DataPropertyName = "R_Amt7";
                  dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle37.Format = "N0";
                  this.dgvc4A1_R_Amt7.DefaultCellStyle = dataGridViewCellStyle37;
                  this.dgvc4A1_R_Amt7.HeaderText = "E-Cess paid by Rule 6(3)";
                  this.dgvc4A1_R_Amt7.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt7.Name = "dgvc4A1_R_Amt7";
                  this.dgvc4A1_R_Amt7.Width = 80;
                  //
                  // dgvc4A1_R_Amt8
                  //
                  this.dgvc4A1_R_Amt8.DataPropertyName = "R_Amt8";
                  dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle38.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle38.Format = "N0";
                  this.dgvc4A1_R_Amt8.DefaultCellStyle = dataGridViewCellStyle38;
                  this.dgvc4A1_R_Amt8.HeaderText = "E-Cess paid by Rule 6(4A)";
                  this.dgvc4A1_R_Amt8.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt8.Name = "dgvc4A1_R_Amt8";
                  this.dgvc4A1_R_Amt8.Width = 80;
                  //
                  // dgvc4A1_R_Amt9
                  //
                  this.dgvc4A1_R_Amt9.DataPropertyName = "R_Amt9";
                  dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle39.Format = "N0";
                  this.dgvc4A1_R_Amt9.DefaultCellStyle = dataGridViewCellStyle39;
                  this.dgvc4A1_R_Amt9.HeaderText = "S&H EC paid in Cash";
                  this.dgvc4A1_R_Amt9.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt9.Name = "dgvc4A1_R_Amt9";
                  this.dgvc4A1_R_Amt9.Width = 80;
                  //
                  // dgvc4A1_R_Amt10
                  //
                  this.dgvc4A1_R_Amt10.DataPropertyName = "R_Amt10";
                  dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle40.Format = "N0";
                  this.dgvc4A1_R_Amt10.DefaultCellStyle = dataGridViewCellStyle40;
                  this.dgvc4A1_R_Amt10.HeaderText = "S&H EC paid by CENVAT creditEducation Cess payable";
                  this.dgvc4A1_R_Amt10.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt10.Name = "dgvc4A1_R_Amt10";
                  this.dgvc4A1_R_Amt10.Width = 80;
                  //
                  // dgvc4A1_R_Amt25
                  //
                  this.dgvc4A1_R_Amt25.DataPropertyName = "R_Amt25";
                  dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle41.Format = "N0";
                  this.dgvc4A1_R_Amt25.DefaultCellStyle = dataGridViewCellStyle41;
                  this.dgvc4A1_R_Amt25.HeaderText = "S&H EC Amt earlier paid in Advance";
                  this.dgvc4A1_R_Amt25.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt25.Name = "dgvc4A1_R_Amt25";
                  //
                  // dgvc4A1_R_Amt11
                  //
                  this.dgvc4A1_R_Amt11.DataPropertyName = "R_Amt11";
                  dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle42.Format = "N0";
                  this.dgvc4A1_R_Amt11.DefaultCellStyle = dataGridViewCellStyle42;
                  this.dgvc4A1_R_Amt11.HeaderText = "S&H EC paid by Rule 6(3)";
                  this.dgvc4A1_R_Amt11.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt11.Name = "dgvc4A1_R_Amt11";
                  this.dgvc4A1_R_Amt11.Width = 80;
                  //
                  // dgvc4A1_R_Amt12
                  //
                  this.dgvc4A1_R_Amt12.DataPropertyName = "R_Amt12";
                  dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle43.Format = "N0";
                  this.dgvc4A1_R_Amt12.DefaultCellStyle = dataGridViewCellStyle43;
                  this.dgvc4A1_R_Amt12.HeaderText = "S&H EC paid by Rule 6(4A)";
                  this.dgvc4A1_R_Amt12.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt12.Name = "dgvc4A1_R_Amt12";
                  this.dgvc4A1_R_Amt12.Width = 80;
                  //
                  // dgvc4A1_R_Amt13
                  //
                  this.dgvc4A1_R_Amt13.DataPropertyName = "R_Amt13";
                  dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle44.Format = "N0";
                  this.dgvc4A1_R_Amt13.DefaultCellStyle = dataGridViewCellStyle44;
                  this.dgvc4A1_R_Amt13.HeaderText = "Revenue Arrears paid in Cash";
                  this.dgvc4A1_R_Amt13.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt13.Name = "dgvc4A1_R_Amt13";
                  this.dgvc4A1_R_Amt13.Width = 80;
                  //
                  // dgvc4A1_R_Amt14
                  //
                  this.dgvc4A1_R_Amt14.DataPropertyName = "R_Amt14";
                  dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle45.Format = "N0";
                  this.dgvc4A1_R_Amt14.DefaultCellStyle = dataGridViewCellStyle45;
                  this.dgvc4A1_R_Amt14.HeaderText = "Revenue Arrears paid by Credit";
                  this.dgvc4A1_R_Amt14.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt14.Name = "dgvc4A1_R_Amt14";
                  this.dgvc4A1_R_Amt14.Width = 80;
                  //
                  // dgvc4A1_R_Amt15
                  //
                  this.dgvc4A1_R_Amt15.DataPropertyName = "R_Amt15";
                  dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle46.Format = "N0";
                  this.dgvc4A1_R_Amt15.DefaultCellStyle = dataGridViewCellStyle46;
                  this.dgvc4A1_R_Amt15.HeaderText = "EC Arrears paid in Cash";
                  this.dgvc4A1_R_Amt15.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt15.Name = "dgvc4A1_R_Amt15";
                  this.dgvc4A1_R_Amt15.Width = 80;
                  //
                  // dgvc4A1_R_Amt16
                  //
                  this.dgvc4A1_R_Amt16.DataPropertyName = "R_Amt16";
                  dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle47.Format = "N0";
                  this.dgvc4A1_R_Amt16.DefaultCellStyle = dataGridViewCellStyle47;
                  this.dgvc4A1_R_Amt16.HeaderText = "EC Arrears paid by Credit";
                  this.dgvc4A1_R_Amt16.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt16.Name = "dgvc4A1_R_Amt16";
                  this.dgvc4A1_R_Amt16.Width = 80;
                  //
                  // dgvc4A1_R_Amt17
                  //
                  this.dgvc4A1_R_Amt17.DataPropertyName = "R_Amt17";
                  dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle48.Format = "N0";
                  this.dgvc4A1_R_Amt17.DefaultCellStyle = dataGridViewCellStyle48;
                  this.dgvc4A1_R_Amt17.HeaderText = "S&H EC Arrears paid in Cash";
                  this.dgvc4A1_R_Amt17.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt17.Name = "dgvc4A1_R_Amt17";
                  this.dgvc4A1_R_Amt17.Width = 80;
                  //
                  // dgvc4A1_R_Amt18
                  //
                  this.dgvc4A1_R_Amt18.DataPropertyName = "R_Amt18";
                  dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle49.Format = "N0";
                  this.dgvc4A1_R_Amt18.DefaultCellStyle = dataGridViewCellStyle49;
                  this.dgvc4A1_R_Amt18.HeaderText = "S&H EC Arrears paid by Credit";
                  this.dgvc4A1_R_Amt18.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt18.Name = "dgvc4A1_R_Amt18";
                  this.dgvc4A1_R_Amt18.Width = 80;
                  //
                  // dgvc4A1_R_Amt19
                  //
                  this.dgvc4A1_R_Amt19.DataPropertyName = "R_Amt19";
                  dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle50.Format = "N0";
                  this.dgvc4A1_R_Amt19.DefaultCellStyle = dataGridViewCellStyle50;
                  this.dgvc4A1_R_Amt19.HeaderText = "Interest paid";
                  this.dgvc4A1_R_Amt19.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt19.Name = "dgvc4A1_R_Amt19";
                  this.dgvc4A1_R_Amt19.Width = 80;
                  //
                  // dgvc4A1_R_Amt20
                  //
                  this.dgvc4A1_R_Amt20.DataPropertyName = "R_Amt20";
                  dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle51.Format = "N0";
                  this.dgvc4A1_R_Amt20.DefaultCellStyle = dataGridViewCellStyle51;
                  this.dgvc4A1_R_Amt20.HeaderText = "Penalty paid";
                  this.dgvc4A1_R_Amt20.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt20.Name = "dgvc4A1_R_Amt20";
                  this.dgvc4A1_R_Amt20.Width = 80;
                  //
                  // dgvc4A1_R_Amt21
                  //
                  this.dgvc4A1_R_Amt21.DataPropertyName = "R_Amt21";
                  dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle52.Format = "N0";
                  this.dgvc4A1_R_Amt21.DefaultCellStyle = dataGridViewCellStyle52;
                  this.dgvc4A1_R_Amt21.HeaderText = "Section 73A amount paid";
                  this.dgvc4A1_R_Amt21.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt21.Name = "dgvc4A1_R_Amt21";
                  this.dgvc4A1_R_Amt21.Width = 80;
                  //
                  // dgvc4A1_R_Amt22
                  //
                  this.dgvc4A1_R_Amt22.DataPropertyName = "R_Amt22";
                  dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle53.Format = "N0";
                  this.dgvc4A1_R_Amt22.DefaultCellStyle = dataGridViewCellStyle53;
                  this.dgvc4A1_R_Amt22.HeaderText = "Other Amount";
                  this.dgvc4A1_R_Amt22.MaxInputLength = 15;
                  this.dgvc4A1_R_Amt22.Name = "dgvc4A1_R_Amt22";
                  this.dgvc4A1_R_Amt22.Width = 80;
                  //
                  // tp_4A2
                  //
                  this.tp_4A2.Controls.Add(this.lbl_4A2);
                  this.tp_4A2.Controls.Add(this.dgv_4A2);
                  this.tp_4A2.Location = new System.Drawing.Point(4, 22);
                  this.tp_4A2.Name = "tp_4A2";
                  this.tp_4A2.Size = new System.Drawing.Size(773, 371);
                  this.tp_4A2.TabIndex = 9;
                  this.tp_4A2.Text = "4 & 4A(2)";
                  this.tp_4A2.UseVisualStyleBackColor = true;
                  //
                  // lbl_4A2
                  //
                  this.lbl_4A2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lbl_4A2.BackColor = System.Drawing.Color.Tan;
                  this.lbl_4A2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lbl_4A2.Location = new System.Drawing.Point(5, 5);
                  this.lbl_4A2.Name = "lbl_4A2";
                  this.lbl_4A2.Size = new System.Drawing.Size(762, 16);
                  this.lbl_4A2.TabIndex = 9;
                  this.lbl_4A2.Text = "[ 4 && 4A(2) ]  Details of Challan";
                  this.lbl_4A2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_4A2
                  //
                  this.dgv_4A2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_4A2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_4A2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc4A2_Month,
                                  this.dgvc4A2_R_Amt1,
                                  this.dgvc4A2_R_Str5,
                                  this.dgvc4A2_R_Date5_Str,
                                  this.dgvc4A2_R_Str1,
                                  this.dgvc4A2_R_Date1_Str,
                                  this.dgvc4A2_R_Str2,
                                  this.dgvc4A2_R_Date2_Str,
                                  this.dgvc4A2_R_Str3,
                                  this.dgvc4A2_R_Date3_Str,
                                  this.dgvc4A2_R_Str4,
                                  this.dgvc4A2_R_Date4_Str});
                  this.dgv_4A2.Location = new System.Drawing.Point(5, 22);
                  this.dgv_4A2.Name = "dgv_4A2";
                  this.dgv_4A2.RowHeadersWidth = 25;
                  dataGridViewCellStyle54.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_4A2.RowsDefaultCellStyle = dataGridViewCellStyle54;
                  this.dgv_4A2.Size = new System.Drawing.Size(762, 307);
                  this.dgv_4A2.TabIndex = 8;
                  //
                  // dgvc4A2_Month
                  //
                  this.dgvc4A2_Month.DataPropertyName = "MonthStr";
                  this.dgvc4A2_Month.Frozen = true;
                  this.dgvc4A2_Month.HeaderText = "Month";
                  this.dgvc4A2_Month.MaxInputLength = 15;
                  this.dgvc4A2_Month.Name = "dgvc4A2_Month";
                  this.dgvc4A2_Month.Width = 80;
                  //
                  // dgvc4A2_R_Amt1
                  //
                  this.dgvc4A2_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle55.Format = "N0";
                  this.dgvc4A2_R_Amt1.DefaultCellStyle = dataGridViewCellStyle55;
                  this.dgvc4A2_R_Amt1.HeaderText = "Amt\u00A0Deposited in Adv.";
                  this.dgvc4A2_R_Amt1.MaxInputLength = 15;
                  this.dgvc4A2_R_Amt1.Name = "dgvc4A2_R_Amt1";
                  this.dgvc4A2_R_Amt1.Width = 110;
                  //
                  // dgvc4A2_R_Str5
                  //
                  this.dgvc4A2_R_Str5.DataPropertyName = "R_Str5";
                  this.dgvc4A2_R_Str5.HeaderText = "Challan\u00A0No.";
                  this.dgvc4A2_R_Str5.MaxInputLength = 12;
                  this.dgvc4A2_R_Str5.Name = "dgvc4A2_R_Str5";
                  //
                  // dgvc4A2_R_Date5_Str
                  //
                  this.dgvc4A2_R_Date5_Str.DataPropertyName = "R_Date5_Str";
                  dataGridViewCellStyle56.Format = "d";
                  dataGridViewCellStyle56.NullValue = "dd/mm/yyyy";
                  this.dgvc4A2_R_Date5_Str.DefaultCellStyle = dataGridViewCellStyle56;
                  this.dgvc4A2_R_Date5_Str.HeaderText = "Challan Date";
                  this.dgvc4A2_R_Date5_Str.MaxInputLength = 12;
                  this.dgvc4A2_R_Date5_Str.Name = "dgvc4A2_R_Date5_Str";
                  this.dgvc4A2_R_Date5_Str.Width = 80;
                  //
                  // dgvc4A2_R_Str1
                  //
                  this.dgvc4A2_R_Str1.DataPropertyName = "R_Str1";
                  dataGridViewCellStyle57.NullValue = null;
                  this.dgvc4A2_R_Str1.DefaultCellStyle = dataGridViewCellStyle57;
                  this.dgvc4A2_R_Str1.HeaderText = "Challan\u00A0#\u00A01";
                  this.dgvc4A2_R_Str1.MaxInputLength = 12;
                  this.dgvc4A2_R_Str1.Name = "dgvc4A2_R_Str1";
                  this.dgvc4A2_R_Str1.Width = 83;
                  //
                  // dgvc4A2_R_Date1_Str
                  //
                  this.dgvc4A2_R_Date1_Str.DataPropertyName = "R_Date1_Str";
                  dataGridViewCellStyle58.Format = "d";
                  dataGridViewCellStyle58.NullValue = "dd/mm/yyyy";
                  this.dgvc4A2_R_Date1_Str.DefaultCellStyle = dataGridViewCellStyle58;
                  this.dgvc4A2_R_Date1_Str.HeaderText = "Date\u00A0-\u00A01";
                  this.dgvc4A2_R_Date1_Str.MaxInputLength = 12;
                  this.dgvc4A2_R_Date1_Str.Name = "dgvc4A2_R_Date1_Str";
                  this.dgvc4A2_R_Date1_Str.Width = 80;
                  //
                  // dgvc4A2_R_Str2
                  //
                  this.dgvc4A2_R_Str2.DataPropertyName = "R_Str2";
                  this.dgvc4A2_R_Str2.HeaderText = "Challan\u00A0#\u00A02";
                  this.dgvc4A2_R_Str2.MaxInputLength = 12;
                  this.dgvc4A2_R_Str2.Name = "dgvc4A2_R_Str2";
                  this.dgvc4A2_R_Str2.Width = 83;
                  //
                  // dgvc4A2_R_Date2_Str
                  //
                  this.dgvc4A2_R_Date2_Str.DataPropertyName = "R_Date2_Str";
                  dataGridViewCellStyle59.Format = "d";
                  dataGridViewCellStyle59.NullValue = "dd/mm/yyyy";
                  this.dgvc4A2_R_Date2_Str.DefaultCellStyle = dataGridViewCellStyle59;
                  this.dgvc4A2_R_Date2_Str.HeaderText = "Date\u00A0-\u00A02";
                  this.dgvc4A2_R_Date2_Str.MaxInputLength = 12;
                  this.dgvc4A2_R_Date2_Str.Name = "dgvc4A2_R_Date2_Str";
                  this.dgvc4A2_R_Date2_Str.Width = 80;
                  //
                  // dgvc4A2_R_Str3
                  //
                  this.dgvc4A2_R_Str3.DataPropertyName = "R_Str3";
                  this.dgvc4A2_R_Str3.HeaderText = "Challan\u00A0#\u00A03";
                  this.dgvc4A2_R_Str3.MaxInputLength = 12;
                  this.dgvc4A2_R_Str3.Name = "dgvc4A2_R_Str3";
                  this.dgvc4A2_R_Str3.Width = 83;
                  //
                  // dgvc4A2_R_Date3_Str
                  //
                  this.dgvc4A2_R_Date3_Str.DataPropertyName = "R_Date3_Str";
                  dataGridViewCellStyle60.Format = "d";
                  dataGridViewCellStyle60.NullValue = "dd/mm/yyyy";
                  this.dgvc4A2_R_Date3_Str.DefaultCellStyle = dataGridViewCellStyle60;
                  this.dgvc4A2_R_Date3_Str.HeaderText = "Date\u00A0-\u00A03";
                  this.dgvc4A2_R_Date3_Str.MaxInputLength = 12;
                  this.dgvc4A2_R_Date3_Str.Name = "dgvc4A2_R_Date3_Str";
                  this.dgvc4A2_R_Date3_Str.Width = 80;
                  //
                  // dgvc4A2_R_Str4
                  //
                  this.dgvc4A2_R_Str4.DataPropertyName = "R_Str4";
                  this.dgvc4A2_R_Str4.HeaderText = "Challan\u00A0#\u00A04";
                  this.dgvc4A2_R_Str4.MaxInputLength = 12;
                  this.dgvc4A2_R_Str4.Name = "dgvc4A2_R_Str4";
                  this.dgvc4A2_R_Str4.Width = 83;
                  //
                  // dgvc4A2_R_Date4_Str
                  //
                  this.dgvc4A2_R_Date4_Str.DataPropertyName = "R_Date4_Str";
                  dataGridViewCellStyle61.Format = "d";
                  dataGridViewCellStyle61.NullValue = "dd/mm/yyyy";
                  this.dgvc4A2_R_Date4_Str.DefaultCellStyle = dataGridViewCellStyle61;
                  this.dgvc4A2_R_Date4_Str.HeaderText = "Date\u00A0-\u00A04";
                  this.dgvc4A2_R_Date4_Str.MaxInputLength = 12;
                  this.dgvc4A2_R_Date4_Str.Name = "dgvc4A2_R_Date4_Str";
                  this.dgvc4A2_R_Date4_Str.Width = 80;
                  //
                  // tp_4B
                  //
                  this.tp_4B.Controls.Add(this.dgv_4B);
                  this.tp_4B.Controls.Add(this.lbl4B);
                  this.tp_4B.Location = new System.Drawing.Point(4, 22);
                  this.tp_4B.Name = "tp_4B";
                  this.tp_4B.Size = new System.Drawing.Size(773, 371);
                  this.tp_4B.TabIndex = 10;
                  this.tp_4B.Text = "4B";
                  this.tp_4B.UseVisualStyleBackColor = true;
                  //
                  // dgv_4B
                  //
                  this.dgv_4B.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_4B.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_4B.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc4B_R_Str1,
                                  this.dgvc4B_R_Str2,
                                  this.dgvc4B_R_Str3,
                                  this.dgvc4B_R_Date1_Str});
                  this.dgv_4B.Location = new System.Drawing.Point(134, 45);
                  this.dgv_4B.Name = "dgv_4B";
                  this.dgv_4B.RowHeadersWidth = 30;
                  dataGridViewCellStyle62.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_4B.RowsDefaultCellStyle = dataGridViewCellStyle62;
                  this.dgv_4B.RowTemplate.Height = 18;
                  this.dgv_4B.Size = new System.Drawing.Size(532, 292);
                  this.dgv_4B.TabIndex = 12;
                  //
                  // dgvc4B_R_Str1
                  //
                  this.dgvc4B_R_Str1.DataPropertyName = "R_Str1";
                  this.dgvc4B_R_Str1.Frozen = true;
                  this.dgvc4B_R_Str1.HeaderText = "Srl. No.";
                  this.dgvc4B_R_Str1.MaxInputLength = 15;
                  this.dgvc4B_R_Str1.Name = "dgvc4B_R_Str1";
                  //
                  // dgvc4B_R_Str2
                  //
                  this.dgvc4B_R_Str2.DataPropertyName = "R_Str2";
                  this.dgvc4B_R_Str2.HeaderText = "Month / Quarter";
                  this.dgvc4B_R_Str2.MaxInputLength = 7;
                  this.dgvc4B_R_Str2.Name = "dgvc4B_R_Str2";
                  //
                  // dgvc4B_R_Str3
                  //
                  this.dgvc4B_R_Str3.DataPropertyName = "R_Str3";
                  this.dgvc4B_R_Str3.HeaderText = "Source Documents No.";
                  this.dgvc4B_R_Str3.MaxInputLength = 12;
                  this.dgvc4B_R_Str3.Name = "dgvc4B_R_Str3";
                  this.dgvc4B_R_Str3.Width = 150;
                  //
                  // dgvc4B_R_Date1_Str
                  //
                  this.dgvc4B_R_Date1_Str.DataPropertyName = "R_Date1_Str";
                  dataGridViewCellStyle63.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  dataGridViewCellStyle63.Format = "d";
                  dataGridViewCellStyle63.NullValue = "dd/mm/yyyy";
                  this.dgvc4B_R_Date1_Str.DefaultCellStyle = dataGridViewCellStyle63;
                  this.dgvc4B_R_Date1_Str.HeaderText = "Source Documents Date";
                  this.dgvc4B_R_Date1_Str.MaxInputLength = 11;
                  this.dgvc4B_R_Date1_Str.Name = "dgvc4B_R_Date1_Str";
                  this.dgvc4B_R_Date1_Str.Width = 150;
                  //
                  // lbl4B
                  //
                  this.lbl4B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lbl4B.BackColor = System.Drawing.Color.Tan;
                  this.lbl4B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lbl4B.Location = new System.Drawing.Point(134, 28);
                  this.lbl4B.Name = "lbl4B";
                  this.lbl4B.Size = new System.Drawing.Size(532, 16);
                  this.lbl4B.TabIndex = 11;
                  this.lbl4B.Text = "[ 4B ]  Source Document Details";
                  this.lbl4B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // tp_5AA
                  //
                  this.tp_5AA.Controls.Add(this.lblRule6_3);
                  this.tp_5AA.Controls.Add(this.dgv_5AA);
                  this.tp_5AA.Location = new System.Drawing.Point(4, 22);
                  this.tp_5AA.Name = "tp_5AA";
                  this.tp_5AA.Size = new System.Drawing.Size(773, 371);
                  this.tp_5AA.TabIndex = 11;
                  this.tp_5AA.Text = "5AA";
                  this.tp_5AA.UseVisualStyleBackColor = true;
                  //
                  // lblRule6_3
                  //
                  this.lblRule6_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblRule6_3.BackColor = System.Drawing.Color.Tan;
                  this.lblRule6_3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblRule6_3.Location = new System.Drawing.Point(8, 4);
                  this.lblRule6_3.Name = "lblRule6_3";
                  this.lblRule6_3.Size = new System.Drawing.Size(757, 16);
                  this.lblRule6_3.TabIndex = 9;
                  this.lblRule6_3.Text = "[ 5AA ]  Amount payable under rule 6(3) of CCR, 2004";
                  this.lblRule6_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_5AA
                  //
                  this.dgv_5AA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_5AA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_5AA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc5AA_Month,
                                  this.dgvc5AA_R_Amt1,
                                  this.dgvc5AA_R_Amt2,
                                  this.dgvc5AA_R_Amt3,
                                  this.dgvc5AA_R_Amt4,
                                  this.dgvc5AA_R_Amt7,
                                  this.dgvc5AA_R_Str1,
                                  this.dgvc5AA_R_Date1_Str});
                  this.dgv_5AA.Location = new System.Drawing.Point(7, 21);
                  this.dgv_5AA.Name = "dgv_5AA";
                  this.dgv_5AA.RowHeadersWidth = 25;
                  dataGridViewCellStyle64.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_5AA.RowsDefaultCellStyle = dataGridViewCellStyle64;
                  this.dgv_5AA.Size = new System.Drawing.Size(759, 346);
                  this.dgv_5AA.TabIndex = 8;
                  this.dgv_5AA.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgv_5AA);
                  this.dgv_5AA.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
                  //
                  // dgvc5AA_Month
                  // 
                  this.dgvc5AA_Month.DataPropertyName = "MonthStr";
                  this.dgvc5AA_Month.Frozen = true;
                  this.dgvc5AA_Month.HeaderText = "Month";
                  this.dgvc5AA_Month.MaxInputLength = 15;
                  this.dgvc5AA_Month.Name = "dgvc5AA_Month";
                  this.dgvc5AA_Month.ReadOnly = true;
                  this.dgvc5AA_Month.Width = 80;
                  //
                  // dgvc5AA_R_Amt1
                  //
                  this.dgvc5AA_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle65.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle65.Format = "N0";
                  this.dgvc5AA_R_Amt1.DefaultCellStyle = dataGridViewCellStyle65;
                  this.dgvc5AA_R_Amt1.Frozen = true;
                  this.dgvc5AA_R_Amt1.HeaderText = "Exempted Goods cleared";
                  this.dgvc5AA_R_Amt1.MaxInputLength = 15;
                  this.dgvc5AA_R_Amt1.Name = "dgvc5AA_R_Amt1";
                  this.dgvc5AA_R_Amt1.Width = 80;
                  //
                  // dgvc5AA_R_Amt2
                  //
                  this.dgvc5AA_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle66.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle66.Format = "N0";
                  dataGridViewCellStyle66.NullValue = null;
                  this.dgvc5AA_R_Amt2.DefaultCellStyle = dataGridViewCellStyle66;
                  this.dgvc5AA_R_Amt2.HeaderText = "Exempted Services provided";
                  this.dgvc5AA_R_Amt2.MaxInputLength = 15;
                  this.dgvc5AA_R_Amt2.Name = "dgvc5AA_R_Amt2";
                  this.dgvc5AA_R_Amt2.Width = 80;
                  //
                  // dgvc5AA_R_Amt3
                  //
                  this.dgvc5AA_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle67.Format = "N0";
                  dataGridViewCellStyle67.NullValue = null;
                  this.dgvc5AA_R_Amt3.DefaultCellStyle = dataGridViewCellStyle67;
                  this.dgvc5AA_R_Amt3.HeaderText = "Amount\u00A0paid by\u00A0CENVAT\u00A0Cr.";
                  this.dgvc5AA_R_Amt3.MaxInputLength = 15;
                  this.dgvc5AA_R_Amt3.Name = "dgvc5AA_R_Amt3";
                  //
                  // dgvc5AA_R_Amt4
                  //
                  this.dgvc5AA_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle68.Format = "N0";
                  dataGridViewCellStyle68.NullValue = null;
                  this.dgvc5AA_R_Amt4.DefaultCellStyle = dataGridViewCellStyle68;
                  this.dgvc5AA_R_Amt4.HeaderText = "Amount\u00A0paid by Cash";
                  this.dgvc5AA_R_Amt4.MaxInputLength = 15;
                  this.dgvc5AA_R_Amt4.Name = "dgvc5AA_R_Amt4";
                  //
                  // dgvc5AA_R_Amt7
                  //
                  this.dgvc5AA_R_Amt7.DataPropertyName = "R_Amt7";
                  dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle69.Format = "N0";
                  this.dgvc5AA_R_Amt7.DefaultCellStyle = dataGridViewCellStyle69;
                  this.dgvc5AA_R_Amt7.HeaderText = "Total Amount\u00A0paid";
                  this.dgvc5AA_R_Amt7.MaxInputLength = 15;
                  this.dgvc5AA_R_Amt7.Name = "dgvc5AA_R_Amt7";
                  this.dgvc5AA_R_Amt7.ReadOnly = true;
                  this.dgvc5AA_R_Amt7.Width = 80;
                  //
                  // dgvc5AA_R_Str1
                  //
                  this.dgvc5AA_R_Str1.DataPropertyName = "R_Str1";
                  dataGridViewCellStyle70.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle70.Format = "N0";
                  this.dgvc5AA_R_Str1.DefaultCellStyle = dataGridViewCellStyle70;
                  this.dgvc5AA_R_Str1.HeaderText = "Challan\u00A0Nos.";
                  this.dgvc5AA_R_Str1.MaxInputLength = 15;
                  this.dgvc5AA_R_Str1.Name = "dgvc5AA_R_Str1";
                  this.dgvc5AA_R_Str1.Width = 110;
                  //
                  // dgvc5AA_R_Date1_Str
                  //
                  this.dgvc5AA_R_Date1_Str.DataPropertyName = "R_Date1_Str";
                  dataGridViewCellStyle71.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                  dataGridViewCellStyle71.Format = "d";
                  dataGridViewCellStyle71.NullValue = "dd/mm/yyyy";
                  this.dgvc5AA_R_Date1_Str.DefaultCellStyle = dataGridViewCellStyle71;
                  this.dgvc5AA_R_Date1_Str.HeaderText = "Challan Dates";
                  this.dgvc5AA_R_Date1_Str.MaxInputLength = 15;
                  this.dgvc5AA_R_Date1_Str.Name = "dgvc5AA_R_Date1_Str";
                  //
                  // tp_5B1
                  //
                  this.tp_5B1.Controls.Add(this.lblCrCenvat);
                  this.tp_5B1.Controls.Add(this.dgv_5B1);
                  this.tp_5B1.Location = new System.Drawing.Point(4, 22);
                  this.tp_5B1.Name = "tp_5B1";
                  this.tp_5B1.Size = new System.Drawing.Size(773, 371);
                  this.tp_5B1.TabIndex = 2;
                  this.tp_5B1.Text = "Clause 5B(1)";
                  this.tp_5B1.UseVisualStyleBackColor = true;
                  //
                  // lblCrCenvat
                  //
                  this.lblCrCenvat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblCrCenvat.BackColor = System.Drawing.Color.Tan;
                  this.lblCrCenvat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblCrCenvat.Location = new System.Drawing.Point(10, 4);
                  this.lblCrCenvat.Name = "lblCrCenvat";
                  this.lblCrCenvat.Size = new System.Drawing.Size(752, 16);
                  this.lblCrCenvat.TabIndex = 5;
                  this.lblCrCenvat.Text = "[ 5B(1) ]  CENVAT Cr. Taken && Utilised - Of Service Tax  and Central Excise duty";
                  this.lblCrCenvat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_5B1
                  //
                  this.dgv_5B1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_5B1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_5B1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc5B1_Month,
                                  this.dgvc5B1_R_Amt1,
                                  this.dgvc5B1_R_Amt2,
                                  this.dgvc5B1_R_Amt3,
                                  this.dgvc5B1_R_Amt4,
                                  this.dgvc5B1_R_Amt5,
                                  this.dgvc5B1_R_Amt6,
                                  this.dgvc5B1_R_Amt7,
                                  this.dgvc5B1_R_Amt8,
                                  this.dgvc5B1_R_Amt9,
                                  this.dgvc5B1_R_Amt10,
                                  this.dgvc5B1_R_Amt11,
                                  this.dgvc5B1_R_Am12,
                                  this.dgvc5B1_R_Amt15,
                                  this.dgvc5B1_R_Amt13,
                                  this.dgvc5B1_R_Amt14});
                  this.dgv_5B1.Location = new System.Drawing.Point(11, 21);
                  this.dgv_5B1.Name = "dgv_5B1";
                  this.dgv_5B1.RowHeadersWidth = 25;
                  dataGridViewCellStyle72.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_5B1.RowsDefaultCellStyle = dataGridViewCellStyle72;
                  this.dgv_5B1.Size = new System.Drawing.Size(751, 346);
                  this.dgv_5B1.TabIndex = 4;
                  this.dgv_5B1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgv_5B1);
                  this.dgv_5B1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
                  //
                  // dgvc5B1_Month
                  // 
                  this.dgvc5B1_Month.DataPropertyName = "MonthStr";
                  this.dgvc5B1_Month.Frozen = true;
                  this.dgvc5B1_Month.HeaderText = "Month";
                  this.dgvc5B1_Month.MaxInputLength = 15;
                  this.dgvc5B1_Month.Name = "dgvc5B1_Month";
                  this.dgvc5B1_Month.ReadOnly = true;
                  this.dgvc5B1_Month.Width = 80;
                  //
                  // dgvc5B1_R_Amt1
                  //
                  this.dgvc5B1_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle73.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle73.Format = "N0";
                  this.dgvc5B1_R_Amt1.DefaultCellStyle = dataGridViewCellStyle73;
                  this.dgvc5B1_R_Amt1.Frozen = true;
                  this.dgvc5B1_R_Amt1.HeaderText = "Opening Balance";
                  this.dgvc5B1_R_Amt1.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt1.Name = "dgvc5B1_R_Amt1";
                  this.dgvc5B1_R_Amt1.Width = 80;
                  //
                  // dgvc5B1_R_Amt2
                  //
                  this.dgvc5B1_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle74.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle74.Format = "N0";
                  dataGridViewCellStyle74.NullValue = null;
                  this.dgvc5B1_R_Amt2.DefaultCellStyle = dataGridViewCellStyle74;
                  this.dgvc5B1_R_Amt2.HeaderText = "Cr.\u00A0of\u00A0STx taken\u00A0on Inputs";
                  this.dgvc5B1_R_Amt2.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt2.Name = "dgvc5B1_R_Amt2";
                  this.dgvc5B1_R_Amt2.Width = 80;
                  //
                  // dgvc5B1_R_Amt3
                  //
                  this.dgvc5B1_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle75.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle75.Format = "N0";
                  dataGridViewCellStyle75.NullValue = null;
                  this.dgvc5B1_R_Amt3.DefaultCellStyle = dataGridViewCellStyle75;
                  this.dgvc5B1_R_Amt3.HeaderText = "Cr.\u00A0of\u00A0STx taken\u00A0on Capital\u00A0Goods";
                  this.dgvc5B1_R_Amt3.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt3.Name = "dgvc5B1_R_Amt3";
                  //
                  // dgvc5B1_R_Amt4
                  //
                  this.dgvc5B1_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle76.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle76.Format = "N0";
                  dataGridViewCellStyle76.NullValue = null;
                  this.dgvc5B1_R_Amt4.DefaultCellStyle = dataGridViewCellStyle76;
                  this.dgvc5B1_R_Amt4.HeaderText = "Cr.\u00A0of\u00A0STx taken\u00A0on Input\u00A0Services";
                  this.dgvc5B1_R_Amt4.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt4.Name = "dgvc5B1_R_Amt4";
                  //
                  // dgvc5B1_R_Amt5
                  //
                  this.dgvc5B1_R_Amt5.DataPropertyName = "R_Amt5";
                  dataGridViewCellStyle77.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle77.Format = "N0";
                  this.dgvc5B1_R_Amt5.DefaultCellStyle = dataGridViewCellStyle77;
                  this.dgvc5B1_R_Amt5.HeaderText = "Cr.\u00A0of\u00A0STx\u00A0taken from Input Service Distriburor";
                  this.dgvc5B1_R_Amt5.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt5.Name = "dgvc5B1_R_Amt5";
                  this.dgvc5B1_R_Amt5.Width = 105;
                  //
                  // dgvc5B1_R_Amt6
                  //
                  this.dgvc5B1_R_Amt6.DataPropertyName = "R_Amt6";
                  dataGridViewCellStyle78.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle78.Format = "N0";
                  this.dgvc5B1_R_Amt6.DefaultCellStyle = dataGridViewCellStyle78;
                  this.dgvc5B1_R_Amt6.HeaderText = "Cr.\u00A0of\u00A0STx taken\u00A0from Inter\u00A0unit Transfer";
                  this.dgvc5B1_R_Amt6.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt6.Name = "dgvc5B1_R_Amt6";
                  //
                  // dgvc5B1_R_Amt7
                  //
                  this.dgvc5B1_R_Amt7.DataPropertyName = "R_Amt7";
                  dataGridViewCellStyle79.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle79.Format = "N0";
                  this.dgvc5B1_R_Amt7.DefaultCellStyle = dataGridViewCellStyle79;
                  this.dgvc5B1_R_Amt7.HeaderText = "Total\u00A0Credit taken";
                  this.dgvc5B1_R_Amt7.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt7.Name = "dgvc5B1_R_Amt7";
                  this.dgvc5B1_R_Amt7.ReadOnly = true;
                  this.dgvc5B1_R_Amt7.Width = 80;
                  //
                  // dgvc5B1_R_Amt8
                  //
                  this.dgvc5B1_R_Amt8.DataPropertyName = "R_Amt8";
                  dataGridViewCellStyle80.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle80.Format = "N0";
                  this.dgvc5B1_R_Amt8.DefaultCellStyle = dataGridViewCellStyle80;
                  this.dgvc5B1_R_Amt8.HeaderText = "Cr.\u00A0of\u00A0STx utilized\u00A0for\u00A0payment\u00A0of Service\u00A0Tax";
                  this.dgvc5B1_R_Amt8.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt8.Name = "dgvc5B1_R_Amt8";
                  this.dgvc5B1_R_Amt8.Width = 110;
                  //
                  // dgvc5B1_R_Amt9
                  //
                  this.dgvc5B1_R_Amt9.DataPropertyName = "R_Amt9";
                  dataGridViewCellStyle81.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle81.Format = "N0";
                  this.dgvc5B1_R_Amt9.DefaultCellStyle = dataGridViewCellStyle81;
                  this.dgvc5B1_R_Amt9.HeaderText = "Cr.\u00A0of\u00A0STx\u00A0utilized for payment on Taxable service";
                  this.dgvc5B1_R_Amt9.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt9.Name = "dgvc5B1_R_Amt9";
                  this.dgvc5B1_R_Amt9.Width = 110;
                  //
                  // dgvc5B1_R_Amt10
                  //
                  this.dgvc5B1_R_Amt10.DataPropertyName = "R_Amt10";
                  dataGridViewCellStyle82.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle82.Format = "N0";
                  this.dgvc5B1_R_Amt10.DefaultCellStyle = dataGridViewCellStyle82;
                  this.dgvc5B1_R_Amt10.HeaderText = "Cr.\u00A0of\u00A0STx\u00A0utilized\u00A0for Payment\u00A0of Excise Duty";
                  this.dgvc5B1_R_Amt10.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt10.Name = "dgvc5B1_R_Amt10";
                  //
                  // dgvc5B1_R_Amt11
                  //
                  this.dgvc5B1_R_Amt11.DataPropertyName = "R_Amt11";
                  dataGridViewCellStyle83.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle83.Format = "N0";
                  this.dgvc5B1_R_Amt11.DefaultCellStyle = dataGridViewCellStyle83;
                  this.dgvc5B1_R_Amt11.HeaderText = "Cr.\u00A0of\u00A0STx utilized\u00A0towards clearance";
                  this.dgvc5B1_R_Amt11.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt11.Name = "dgvc5B1_R_Amt11";
                  //
                  // dgvc5B1_R_Am12
                  //
                  this.dgvc5B1_R_Am12.DataPropertyName = "R_Amt12";
                  dataGridViewCellStyle84.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle84.Format = "N0";
                  this.dgvc5B1_R_Am12.DefaultCellStyle = dataGridViewCellStyle84;
                  this.dgvc5B1_R_Am12.HeaderText = "Cr.\u00A0of\u00A0STx utilized\u00A0towards Inter\u00A0unit Transfer";
                  this.dgvc5B1_R_Am12.MaxInputLength = 15;
                  this.dgvc5B1_R_Am12.Name = "dgvc5B1_R_Am12";
                  //
                  // dgvc5B1_R_Amt15
                  //
                  this.dgvc5B1_R_Amt15.DataPropertyName = "R_Amt15";
                  dataGridViewCellStyle85.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle85.Format = "N0";
                  this.dgvc5B1_R_Amt15.DefaultCellStyle = dataGridViewCellStyle85;
                  this.dgvc5B1_R_Amt15.HeaderText = "Cr.\u00A0of\u00A0STx utilized\u00A0for payment u/r 6(3)";
                  this.dgvc5B1_R_Amt15.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt15.Name = "dgvc5B1_R_Amt15";
                  //
                  // dgvc5B1_R_Amt13
                  //
                  this.dgvc5B1_R_Amt13.DataPropertyName = "R_Amt13";
                  dataGridViewCellStyle86.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle86.Format = "N0";
                  this.dgvc5B1_R_Amt13.DefaultCellStyle = dataGridViewCellStyle86;
                  this.dgvc5B1_R_Amt13.HeaderText = "Total\u00A0Cr. utilized";
                  this.dgvc5B1_R_Amt13.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt13.Name = "dgvc5B1_R_Amt13";
                  this.dgvc5B1_R_Amt13.ReadOnly = true;
                  this.dgvc5B1_R_Amt13.Width = 90;
                  //
                  // dgvc5B1_R_Amt14
                  //
                  this.dgvc5B1_R_Amt14.DataPropertyName = "R_Amt14";
                  dataGridViewCellStyle87.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle87.Format = "N0";
                  this.dgvc5B1_R_Amt14.DefaultCellStyle = dataGridViewCellStyle87;
                  this.dgvc5B1_R_Amt14.HeaderText = "Closing Balance";
                  this.dgvc5B1_R_Amt14.MaxInputLength = 15;
                  this.dgvc5B1_R_Amt14.Name = "dgvc5B1_R_Amt14";
                  this.dgvc5B1_R_Amt14.ReadOnly = true;
                  this.dgvc5B1_R_Amt14.Width = 90;
                  //
                  // tp_5B2
                  //
                  this.tp_5B2.Controls.Add(this.lblCrEdCss);
                  this.tp_5B2.Controls.Add(this.dgv_5B2);
                  this.tp_5B2.Location = new System.Drawing.Point(4, 22);
                  this.tp_5B2.Name = "tp_5B2";
                  this.tp_5B2.Size = new System.Drawing.Size(773, 371);
                  this.tp_5B2.TabIndex = 3;
                  this.tp_5B2.Text = "Clause 5B(2)";
                  this.tp_5B2.UseVisualStyleBackColor = true;
                  //
                  // lblCrEdCss
                  //
                  this.lblCrEdCss.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblCrEdCss.BackColor = System.Drawing.Color.Tan;
                  this.lblCrEdCss.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblCrEdCss.Location = new System.Drawing.Point(10, 4);
                  this.lblCrEdCss.Name = "lblCrEdCss";
                  this.lblCrEdCss.Size = new System.Drawing.Size(751, 16);
                  this.lblCrEdCss.TabIndex = 5;
                  this.lblCrEdCss.Text = "[ 5B(2) ]  CENVAT Cr. Taken && Utilised - Of E-Cess and Secondary && Higher E-Cess Credit";
                  this.lblCrEdCss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_5B2
                  //
                  this.dgv_5B2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_5B2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_5B2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc5B2_Month,
                                  this.dgvc5B2_R_Amt1,
                                  this.dgvc5B2_R_Amt2,
                                  this.dgvc5B2_R_Amt3,
                                  this.dgvc5B2_R_Amt4,
                                  this.dgvc5B2_R_Amt5,
                                  this.dgvc5B2_R_Amt6,
                                  this.dgvc5B2_R_Amt7,
                                  this.dgvc5B2_R_Amt8,
                                  this.dgvc5B2_R_Amt9,
                                  this.dgvc5B2_R_Amt10,
                                  this.dgvc5B2_R_Amt11,
                                  this.dgvc5B2_R_Amt12,
                                  this.dgvc5B2_R_Amt13});
                  this.dgv_5B2.Location = new System.Drawing.Point(11, 21);
                  this.dgv_5B2.Name = "dgv_5B2";
                  this.dgv_5B2.RowHeadersWidth = 25;
                  dataGridViewCellStyle88.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_5B2.RowsDefaultCellStyle = dataGridViewCellStyle88;
                  this.dgv_5B2.Size = new System.Drawing.Size(750, 346);
                  this.dgv_5B2.TabIndex = 4;
                  this.dgv_5B2.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CllVldtdDgv_5B2);
                  this.dgv_5B2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
                  //
                  // dgvc5B2_Month
                  // 
                  this.dgvc5B2_Month.DataPropertyName = "MonthStr";
                  this.dgvc5B2_Month.Frozen = true;
                  this.dgvc5B2_Month.HeaderText = "Month";
                  this.dgvc5B2_Month.MaxInputLength = 15;
                  this.dgvc5B2_Month.Name = "dgvc5B2_Month";
                  this.dgvc5B2_Month.ReadOnly = true;
                  this.dgvc5B2_Month.Width = 80;
                  //
                  // dgvc5B2_R_Amt1
                  //
                  this.dgvc5B2_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle89.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle89.Format = "N0";
                  this.dgvc5B2_R_Amt1.DefaultCellStyle = dataGridViewCellStyle89;
                  this.dgvc5B2_R_Amt1.Frozen = true;
                  this.dgvc5B2_R_Amt1.HeaderText = "Opening Balance";
                  this.dgvc5B2_R_Amt1.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt1.Name = "dgvc5B2_R_Amt1";
                  this.dgvc5B2_R_Amt1.Width = 90;
                  //
                  // dgvc5B2_R_Amt2
                  //
                  this.dgvc5B2_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle90.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle90.Format = "N0";
                  dataGridViewCellStyle90.NullValue = null;
                  this.dgvc5B2_R_Amt2.DefaultCellStyle = dataGridViewCellStyle90;
                  this.dgvc5B2_R_Amt2.HeaderText = "Cr.\u00A0of\u00A0EC\u00A0taken on Inputs";
                  this.dgvc5B2_R_Amt2.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt2.Name = "dgvc5B2_R_Amt2";
                  this.dgvc5B2_R_Amt2.Width = 110;
                  //
                  // dgvc5B2_R_Amt3
                  //
                  this.dgvc5B2_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle91.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle91.Format = "N0";
                  dataGridViewCellStyle91.NullValue = null;
                  this.dgvc5B2_R_Amt3.DefaultCellStyle = dataGridViewCellStyle91;
                  this.dgvc5B2_R_Amt3.HeaderText = "Cr.\u00A0of\u00A0EC\u00A0taken on Capital Goods";
                  this.dgvc5B2_R_Amt3.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt3.Name = "dgvc5B2_R_Amt3";
                  this.dgvc5B2_R_Amt3.Width = 110;
                  //
                  // dgvc5B2_R_Amt4
                  //
                  this.dgvc5B2_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle92.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle92.Format = "N0";
                  this.dgvc5B2_R_Amt4.DefaultCellStyle = dataGridViewCellStyle92;
                  this.dgvc5B2_R_Amt4.HeaderText = "Cr.\u00A0of\u00A0EC\u00A0taken on Input services";
                  this.dgvc5B2_R_Amt4.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt4.Name = "dgvc5B2_R_Amt4";
                  this.dgvc5B2_R_Amt4.Width = 110;
                  //
                  // dgvc5B2_R_Amt5
                  //
                  this.dgvc5B2_R_Amt5.DataPropertyName = "R_Amt5";
                  dataGridViewCellStyle93.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle93.Format = "N0";
                  this.dgvc5B2_R_Amt5.DefaultCellStyle = dataGridViewCellStyle93;
                  this.dgvc5B2_R_Amt5.HeaderText = "Cr.\u00A0of\u00A0EC\u00A0as received from ISD";
                  this.dgvc5B2_R_Amt5.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt5.Name = "dgvc5B2_R_Amt5";
                  //
                  // dgvc5B2_R_Amt6
                  //
                  this.dgvc5B2_R_Amt6.DataPropertyName = "R_Amt6";
                  dataGridViewCellStyle94.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle94.Format = "N0";
                  this.dgvc5B2_R_Amt6.DefaultCellStyle = dataGridViewCellStyle94;
                  this.dgvc5B2_R_Amt6.HeaderText = "Cr.\u00A0of\u00A0EC\u00A0from Inter unit Transfer";
                  this.dgvc5B2_R_Amt6.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt6.Name = "dgvc5B2_R_Amt6";
                  //
                  // dgvc5B2_R_Amt7
                  //
                  this.dgvc5B2_R_Amt7.DataPropertyName = "R_Amt7";
                  dataGridViewCellStyle95.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle95.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle95.Format = "N0";
                  this.dgvc5B2_R_Amt7.DefaultCellStyle = dataGridViewCellStyle95;
                  this.dgvc5B2_R_Amt7.HeaderText = "Total credit of EC";
                  this.dgvc5B2_R_Amt7.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt7.Name = "dgvc5B2_R_Amt7";
                  this.dgvc5B2_R_Amt7.ReadOnly = true;
                  //
                  // dgvc5B2_R_Amt8
                  //
                  this.dgvc5B2_R_Amt8.DataPropertyName = "R_Amt8";
                  dataGridViewCellStyle96.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle96.Format = "N0";
                  this.dgvc5B2_R_Amt8.DefaultCellStyle = dataGridViewCellStyle96;
                  this.dgvc5B2_R_Amt8.HeaderText = "Cr. of EC utilised on Services";
                  this.dgvc5B2_R_Amt8.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt8.Name = "dgvc5B2_R_Amt8";
                  this.dgvc5B2_R_Amt8.Width = 110;
                  //
                  // dgvc5B2_R_Amt9
                  //
                  this.dgvc5B2_R_Amt9.DataPropertyName = "R_Amt9";
                  dataGridViewCellStyle97.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle97.Format = "N0";
                  this.dgvc5B2_R_Amt9.DefaultCellStyle = dataGridViewCellStyle97;
                  this.dgvc5B2_R_Amt9.HeaderText = "Cr. of EC utilised on Goods";
                  this.dgvc5B2_R_Amt9.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt9.Name = "dgvc5B2_R_Amt9";
                  this.dgvc5B2_R_Amt9.Width = 110;
                  //
                  // dgvc5B2_R_Amt10
                  //
                  this.dgvc5B2_R_Amt10.DataPropertyName = "R_Amt10";
                  dataGridViewCellStyle98.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle98.Format = "N0";
                  this.dgvc5B2_R_Amt10.DefaultCellStyle = dataGridViewCellStyle98;
                  this.dgvc5B2_R_Amt10.HeaderText = "Cr. of EC utilised on clearance";
                  this.dgvc5B2_R_Amt10.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt10.Name = "dgvc5B2_R_Amt10";
                  this.dgvc5B2_R_Amt10.Width = 110;
                  //
                  // dgvc5B2_R_Amt11
                  //
                  this.dgvc5B2_R_Amt11.DataPropertyName = "R_Amt11";
                  dataGridViewCellStyle99.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle99.Format = "N0";
                  this.dgvc5B2_R_Amt11.DefaultCellStyle = dataGridViewCellStyle99;
                  this.dgvc5B2_R_Amt11.HeaderText = "Cr. of EC towards Inter unit Transfer";
                  this.dgvc5B2_R_Amt11.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt11.Name = "dgvc5B2_R_Amt11";
                  this.dgvc5B2_R_Amt11.Width = 110;
                  //
                  // dgvc5B2_R_Amt12
                  //
                  this.dgvc5B2_R_Amt12.DataPropertyName = "R_Amt12";
                  dataGridViewCellStyle100.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle100.Format = "N0";
                  this.dgvc5B2_R_Amt12.DefaultCellStyle = dataGridViewCellStyle100;
                  this.dgvc5B2_R_Amt12.HeaderText = "Total Cr. of EC utilised";
                  this.dgvc5B2_R_Amt12.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt12.Name = "dgvc5B2_R_Amt12";
                  this.dgvc5B2_R_Amt12.ReadOnly = true;
                  //
                  // dgvc5B2_R_Amt13
                  //
                  this.dgvc5B2_R_Amt13.DataPropertyName = "R_Amt13";
                  dataGridViewCellStyle101.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                  dataGridViewCellStyle101.Format = "N0";
                  this.dgvc5B2_R_Amt13.DefaultCellStyle = dataGridViewCellStyle101;
                  this.dgvc5B2_R_Amt13.HeaderText = "Closing Balance";
                  this.dgvc5B2_R_Amt13.MaxInputLength = 15;
                  this.dgvc5B2_R_Amt13.Name = "dgvc5B2_R_Amt13";
                  this.dgvc5B2_R_Amt13.ReadOnly = true;
                  //
                  // tp_6A
                  //
                  this.tp_6A.Controls.Add(this.lblCrIsd);
                  this.tp_6A.Controls.Add(this.dgv_6A);
                  this.tp_6A.Location = new System.Drawing.Point(4, 22);
                  this.tp_6A.Name = "tp_6A";
                  this.tp_6A.Size = new System.Drawing.Size(773, 371);
                  this.tp_6A.TabIndex = 4;
                  this.tp_6A.Text = "Clause 6A";
                  this.tp_6A.UseVisualStyleBackColor = true;
                  //
                  // lblCrIsd
                  //
                  this.lblCrIsd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblCrIsd.BackColor = System.Drawing.Color.Tan;
                  this.lblCrIsd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblCrIsd.Location = new System.Drawing.Point(13, 10);
                  this.lblCrIsd.Name = "lblCrIsd";
                  this.lblCrIsd.Size = new System.Drawing.Size(745, 16);
                  this.lblCrIsd.TabIndex = 5;
                  this.lblCrIsd.Text = "[ 6A ]  Isd - CENVAT credit of Service Tax && Central Excise Duty";
                  this.lblCrIsd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_6A
                  //
                  this.dgv_6A.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_6A.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_6A.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc6A_Month,
                                  this.dgvc6A_R_Amt1,
                                  this.dgvc6A_R_Amt2,
                                  this.dgvc6A_R_Amt3,
                                  this.dgvc6A_R_Amt4,
                                  this.dgvc6A_R_Amt5});
                  this.dgv_6A.Location = new System.Drawing.Point(14, 27);
                  this.dgv_6A.Name = "dgv_6A";
                  this.dgv_6A.RowHeadersWidth = 25;
                  dataGridViewCellStyle102.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_6A.RowsDefaultCellStyle = dataGridViewCellStyle102;
                  this.dgv_6A.Size = new System.Drawing.Size(744, 307);
                  this.dgv_6A.TabIndex = 4;
                  this.dgv_6A.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
                  //
                  // dgvc6A_Month
                  // 
                  this.dgvc6A_Month.DataPropertyName = "MonthStr";
                  this.dgvc6A_Month.Frozen = true;
                  this.dgvc6A_Month.HeaderText = "Month";
                  this.dgvc6A_Month.MaxInputLength = 15;
                  this.dgvc6A_Month.Name = "dgvc6A_Month";
                  this.dgvc6A_Month.ReadOnly = true;
                  this.dgvc6A_Month.Width = 80;
                  //
                  // dgvc6A_R_Amt1
                  //
                  this.dgvc6A_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle103.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle103.Format = "N0";
                  this.dgvc6A_R_Amt1.DefaultCellStyle = dataGridViewCellStyle103;
                  this.dgvc6A_R_Amt1.Frozen = true;
                  this.dgvc6A_R_Amt1.HeaderText = "Opening Balance";
                  this.dgvc6A_R_Amt1.MaxInputLength = 15;
                  this.dgvc6A_R_Amt1.Name = "dgvc6A_R_Amt1";
                  this.dgvc6A_R_Amt1.Width = 120;
                  //
                  // dgvc6A_R_Amt2
                  //
                  this.dgvc6A_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle104.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle104.Format = "N0";
                  dataGridViewCellStyle104.NullValue = null;
                  this.dgvc6A_R_Amt2.DefaultCellStyle = dataGridViewCellStyle104;
                  this.dgvc6A_R_Amt2.HeaderText = "Credit\u00A0taken\u00A0on Input Service";
                  this.dgvc6A_R_Amt2.MaxInputLength = 15;
                  this.dgvc6A_R_Amt2.Name = "dgvc6A_R_Amt2";
                  this.dgvc6A_R_Amt2.Width = 130;
                  //
                  // dgvc6A_R_Amt3
                  //
                  this.dgvc6A_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle105.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle105.Format = "N0";
                  dataGridViewCellStyle105.NullValue = null;
                  this.dgvc6A_R_Amt3.DefaultCellStyle = dataGridViewCellStyle105;
                  this.dgvc6A_R_Amt3.HeaderText = "Credit distributed";
                  this.dgvc6A_R_Amt3.MaxInputLength = 15;
                  this.dgvc6A_R_Amt3.Name = "dgvc6A_R_Amt3";
                  this.dgvc6A_R_Amt3.Width = 120;
                  //
                  // dgvc6A_R_Amt4
                  //
                  this.dgvc6A_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle106.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle106.Format = "N0";
                  this.dgvc6A_R_Amt4.DefaultCellStyle = dataGridViewCellStyle106;
                  this.dgvc6A_R_Amt4.HeaderText = "Credit\u00A0not\u00A0eligible for\u00A0distribution";
                  this.dgvc6A_R_Amt4.MaxInputLength = 15;
                  this.dgvc6A_R_Amt4.Name = "dgvc6A_R_Amt4";
                  this.dgvc6A_R_Amt4.Width = 140;
                  //
                  // dgvc6A_R_Amt5
                  //
                  this.dgvc6A_R_Amt5.DataPropertyName = "R_Amt5";
                  dataGridViewCellStyle107.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle107.Format = "N0";
                  this.dgvc6A_R_Amt5.DefaultCellStyle = dataGridViewCellStyle107;
                  this.dgvc6A_R_Amt5.HeaderText = "Closing Balance";
                  this.dgvc6A_R_Amt5.MaxInputLength = 15;
                  this.dgvc6A_R_Amt5.Name = "dgvc6A_R_Amt5";
                  this.dgvc6A_R_Amt5.Width = 125;
                  //
                  // tp_6B
                  //
                  this.tp_6B.Controls.Add(this.lblEdCsRcvd);
                  this.tp_6B.Controls.Add(this.dgv_6B);
                  this.tp_6B.Location = new System.Drawing.Point(4, 22);
                  this.tp_6B.Name = "tp_6B";
                  this.tp_6B.Size = new System.Drawing.Size(773, 371);
                  this.tp_6B.TabIndex = 5;
                  this.tp_6B.Text = "Clause 6B";
                  this.tp_6B.UseVisualStyleBackColor = true;
                  //
                  // lblEdCsRcvd
                  //
                  this.lblEdCsRcvd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                  | System.Windows.Forms.AnchorStyles.Right)));
                  this.lblEdCsRcvd.BackColor = System.Drawing.Color.Tan;
                  this.lblEdCsRcvd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblEdCsRcvd.Location = new System.Drawing.Point(13, 10);
                  this.lblEdCsRcvd.Name = "lblEdCsRcvd";
                  this.lblEdCsRcvd.Size = new System.Drawing.Size(745, 16);
                  this.lblEdCsRcvd.TabIndex = 5;
                  this.lblEdCsRcvd.Text = "[ 6B ]  Isd - CENVAT credit of E-Cess and Secondary && Higher E-Cess Credit";
                  this.lblEdCsRcvd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                  //
                  // dgv_6B
                  //
                  this.dgv_6B.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                          | System.Windows.Forms.AnchorStyles.Left)
                          | System.Windows.Forms.AnchorStyles.Right)));
                  this.dgv_6B.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                  this.dgv_6B.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                  this.dgvc6B_Month,
                                  this.dgvc6B_R_Amt1,
                                  this.dgvc6B_R_Amt2,
                                  this.dgvc6B_R_Amt3,
                                  this.dgvc6B_R_Amt4,
                                  this.dgvc6B_R_Amt5});
                  this.dgv_6B.Location = new System.Drawing.Point(14, 27);
                  this.dgv_6B.Name = "dgv_6B";
                  this.dgv_6B.RowHeadersWidth = 25;
                  dataGridViewCellStyle108.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.dgv_6B.RowsDefaultCellStyle = dataGridViewCellStyle108;
                  this.dgv_6B.Size = new System.Drawing.Size(744, 307);
                  this.dgv_6B.TabIndex = 4;
                  this.dgv_6B.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataErrDgv);
                  //
                  // dgvc6B_Month
                  // 
                  this.dgvc6B_Month.DataPropertyName = "MonthStr";
                  this.dgvc6B_Month.Frozen = true;
                  this.dgvc6B_Month.HeaderText = "Month";
                  this.dgvc6B_Month.MaxInputLength = 15;
                  this.dgvc6B_Month.Name = "dgvc6B_Month";
                  this.dgvc6B_Month.ReadOnly = true;
                  this.dgvc6B_Month.Width = 80;
                  //
                  // dgvc6B_R_Amt1
                  //
                  this.dgvc6B_R_Amt1.DataPropertyName = "R_Amt1";
                  dataGridViewCellStyle109.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle109.Format = "N0";
                  this.dgvc6B_R_Amt1.DefaultCellStyle = dataGridViewCellStyle109;
                  this.dgvc6B_R_Amt1.Frozen = true;
                  this.dgvc6B_R_Amt1.HeaderText = "Opening Balance";
                  this.dgvc6B_R_Amt1.MaxInputLength = 15;
                  this.dgvc6B_R_Amt1.Name = "dgvc6B_R_Amt1";
                  //
                  // dgvc6B_R_Amt2
                  //
                  this.dgvc6B_R_Amt2.DataPropertyName = "R_Amt2";
                  dataGridViewCellStyle110.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle110.Format = "N0";
                  dataGridViewCellStyle110.NullValue = null;
                  this.dgvc6B_R_Amt2.DefaultCellStyle = dataGridViewCellStyle110;
                  this.dgvc6B_R_Amt2.HeaderText = "Cr.\u00A0of\u00A0E-Cess\u00A0on Input\u00A0Service";
                  this.dgvc6B_R_Amt2.MaxInputLength = 15;
                  this.dgvc6B_R_Amt2.Name = "dgvc6B_R_Amt2";
                  this.dgvc6B_R_Amt2.Width = 120;
                  //
                  // dgvc6B_R_Amt3
                  //
                  this.dgvc6B_R_Amt3.DataPropertyName = "R_Amt3";
                  dataGridViewCellStyle111.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle111.Format = "N0";
                  dataGridViewCellStyle111.NullValue = null;
                  this.dgvc6B_R_Amt3.DefaultCellStyle = dataGridViewCellStyle111;
                  this.dgvc6B_R_Amt3.HeaderText = "Cr.\u00A0of\u00A0E-Cess Distributed";
                  this.dgvc6B_R_Amt3.MaxInputLength = 15;
                  this.dgvc6B_R_Amt3.Name = "dgvc6B_R_Amt3";
                  this.dgvc6B_R_Amt3.Width = 110;
                  //
                  // dgvc6B_R_Amt4
                  //
                  this.dgvc6B_R_Amt4.DataPropertyName = "R_Amt4";
                  dataGridViewCellStyle112.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle112.Format = "N0";
                  this.dgvc6B_R_Amt4.DefaultCellStyle = dataGridViewCellStyle112;
                  this.dgvc6B_R_Amt4.HeaderText = "Cr. of E-Cess not eligible for Distribution";
                  this.dgvc6B_R_Amt4.MaxInputLength = 15;
                  this.dgvc6B_R_Amt4.Name = "dgvc6B_R_Amt4";
                  this.dgvc6B_R_Amt4.Width = 215;
                  //
                  // dgvc6B_R_Amt5
                  //
                  this.dgvc6B_R_Amt5.DataPropertyName = "R_Amt5";
                  dataGridViewCellStyle113.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                  dataGridViewCellStyle113.Format = "N0";
                  this.dgvc6B_R_Amt5.DefaultCellStyle = dataGridViewCellStyle113;
                  this.dgvc6B_R_Amt5.HeaderText = "Closing Balance";
                  this.dgvc6B_R_Amt5.MaxInputLength = 15;
                  this.dgvc6B_R_Amt5.Name = "dgvc6B_R_Amt5";
                  this.dgvc6B_R_Amt5.Width = 90;
                  //
                  // btnSave
                  //
                  this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                  this.btnSave.Location = new System.Drawing.Point(596, 404);
                  this.btnSave.Name = "btnSave";
                  this.btnSave.Size = new System.Drawing.Size(75, 23);
                  this.btnSave.TabIndex = 82;
                  this.btnSave.Text = "Save";
                  this.btnSave.UseVisualStyleBackColor = true;
                  this.btnSave.Click += new System.EventHandler(this.ClickBtnSaveModule);
                  //
                  // btnReport
                  //
                  this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                  this.btnReport.Location = new System.Drawing.Point(697, 404);
                  this.btnReport.Name = "btnReport";
                  this.btnReport.Size = new System.Drawing.Size(75, 23);
                  this.btnReport.TabIndex = 83;
                  this.btnReport.Text = "Print";
                  this.btnReport.UseVisualStyleBackColor = true;
                  this.btnReport.Click += new System.EventHandler(this.ClickBtnReport);
                  //
                  // btnDelete
                  //
                  this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                  this.btnDelete.Location = new System.Drawing.Point(491, 404);
                  this.btnDelete.Name = "btnDelete";
                  this.btnDelete.Size = new System.Drawing.Size(75, 23);
                  this.btnDelete.TabIndex = 81;
                  this.btnDelete.Text = "Delete";
                  this.btnDelete.UseVisualStyleBackColor = true;
                  this.btnDelete.Visible = false;
                  //
                  // cmbPremises
                  //
                  this.cmbPremises.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                  this.cmbPremises.BackColor = System.Drawing.SystemColors.Info;
                  this.cmbPremises.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                  this.cmbPremises.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.cmbPremises.FormattingEnabled = true;
                  this.cmbPremises.Location = new System.Drawing.Point(137, 402);
                  this.cmbPremises.Name = "cmbPremises";
                  this.cmbPremises.Size = new System.Drawing.Size(158, 21);
                  this.cmbPremises.TabIndex = 80;
                  //
                  // lblPremise
                  //
                  this.lblPremise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                  this.lblPremise.AutoSize = true;
                  this.lblPremise.BackColor = System.Drawing.Color.Transparent;
                  this.lblPremise.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.lblPremise.ForeColor = System.Drawing.SystemColors.ActiveCaption;
                  this.lblPremise.Location = new System.Drawing.Point(15, 405);
                  this.lblPremise.Name = "lblPremise";
                  this.lblPremise.Size = new System.Drawing.Size(116, 13);
                  this.lblPremise.TabIndex = 79;
                  this.lblPremise.Text = "Select a Premise";
                  //
                  // gbxSTRP_Name
                  //
                  this.gbxSTRP_Name.Controls.Add(this.tbSTRP_No);
                  this.gbxSTRP_Name.Controls.Add(this.lblSTRP_No);
                  this.gbxSTRP_Name.Controls.Add(this.tbSTRP_Name);
                  this.gbxSTRP_Name.Controls.Add(this.lblSTRP_Name);
                  this.gbxSTRP_Name.Location = new System.Drawing.Point(13, 215);
                  this.gbxSTRP_Name.Name = "gbxSTRP_Name";
                  this.gbxSTRP_Name.Size = new System.Drawing.Size(289, 82);
                  this.gbxSTRP_Name.TabIndex = 36;
                  this.gbxSTRP_Name.TabStop = false;
                  this.gbxSTRP_Name.Text = "[Clause 8]";
                  //
                  // lblSTRP_Name
                  //
                  this.lblSTRP_Name.AutoSize = true;
                  this.lblSTRP_Name.Location = new System.Drawing.Point(10, 26);
                  this.lblSTRP_Name.Name = "lblSTRP_Name";
                  this.lblSTRP_Name.Size = new System.Drawing.Size(80, 13);
                  this.lblSTRP_Name.TabIndex = 37;
                  this.lblSTRP_Name.Text = "STRP Name";
                  //
                  // tbSTRP_Name
                  //
                  this.tbSTRP_Name.Location = new System.Drawing.Point(96, 22);
                  this.tbSTRP_Name.Name = "tbSTRP_Name";
                  this.tbSTRP_Name.Size = new System.Drawing.Size(181, 21);
                  this.tbSTRP_Name.TabIndex = 38;
                  //
                  // lblSTRP_No
                  //
                  this.lblSTRP_No.AutoSize = true;
                  this.lblSTRP_No.Location = new System.Drawing.Point(22, 57);
                  this.lblSTRP_No.Name = "lblSTRP_No";
                  this.lblSTRP_No.Size = new System.Drawing.Size(70, 13);
                  this.lblSTRP_No.TabIndex = 39;
                  this.lblSTRP_No.Text = "STRP Id #";
                  //
                  // tbSTRP_No
                  //
                  this.tbSTRP_No.Location = new System.Drawing.Point(96, 51);
                  this.tbSTRP_No.Name = "tbSTRP_No";
                  this.tbSTRP_No.Size = new System.Drawing.Size(181, 21);
                  this.tbSTRP_No.TabIndex = 40;
                  //
                  // FrmSrvcTxRet
                  //
                  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.ClientSize = new System.Drawing.Size(779, 434);
                  this.Controls.Add(this.lblPremise);
                  this.Controls.Add(this.cmbPremises);
                  this.Controls.Add(this.btnDelete);
                  this.Controls.Add(this.btnReport);
                  this.Controls.Add(this.btnSave);
                  this.Controls.Add(this.tabControl);
                  this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                  this.MinimumSize = new System.Drawing.Size(787, 468);
                  this.Name = "FrmSrvcTxRet";
                  this.ShowIcon = false;
                  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                  this.Text = "  Service  Tax  Return   [ ST - 3 ]   (Clauses as per Return)";
                  this.Shown += new System.EventHandler(this.ShownFrmSTxRet);
                  this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
                  this.tabControl.ResumeLayout(false);
                  this.tpMain.ResumeLayout(false);
                  this.tpMain.PerformLayout();
                  this.gbx5A.ResumeLayout(false);
                  this.tp_3F.ResumeLayout(false);
                  this.tcClause3F.ResumeLayout(false);
                  this.tpClause3F1.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_3F1)).EndInit();
                  this.tpClause3F2.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_3F2)).EndInit();
                  this.tpClause3Othr.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_3Othr)).EndInit();
                  this.tp_4A1.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_4A1)).EndInit();
                  this.tp_4A2.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_4A2)).EndInit();
                  this.tp_4B.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_4B)).EndInit();
                  this.tp_5AA.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_5AA)).EndInit();
                  this.tp_5B1.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_5B1)).EndInit();
                  this.tp_5B2.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_5B2)).EndInit();
                  this.tp_6A.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_6A)).EndInit();
                  this.tp_6B.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.dgv_6B)).EndInit();
                  this.gbxSTRP_Name.ResumeLayout(false);
                  this.gbxSTRP_Name.PerformLayout();
                  this.ResumeLayout(false);
                  this.PerformLayout();
              }
              #endregion
          }
      }
