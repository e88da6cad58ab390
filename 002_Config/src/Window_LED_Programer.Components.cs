/*
 * Builds the form's controls (nested tabs, charts, numeric inputs, timers and two serial ports),
 * takes text and layout from the form's resources, and wires each control's events to handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Media;
using System.Resources;
using System.Drawing.Drawing2D;

namespace Config
{
    public partial class Window_LED_Programer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is suspended and chart and numeric controls are put in BeginInit first, then
        /// resumed last, so the many settings apply together without repeated relayouts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Window_LED_Programer));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend11 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint31 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea12 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend12 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series24 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series25 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series26 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series27 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series28 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea13 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine7 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Legend legend13 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series29 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.button_reconnect = new System.Windows.Forms.Button();
            this.button_language = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel_operation = new System.Windows.Forms.Panel();
            this.autoSet = new System.Windows.Forms.CheckBox();
            this.button_read_driver = new System.Windows.Forms.Button();
            this.button_import_configure = new System.Windows.Forms.Button();
            this.button_load_to_scslq = new System.Windows.Forms.Button();
            this.button_configure_param = new System.Windows.Forms.Button();
            this.tb_softversion = new System.Windows.Forms.TextBox();
            this.lb_softversion = new System.Windows.Forms.Label();
            this.button_save_configure = new System.Windows.Forms.Button();
            this.richTBINFO = new System.Windows.Forms.RichTextBox();
            this.chart_UI = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.VMin = new System.Windows.Forms.Label();
            this.VMax = new System.Windows.Forms.Label();
            this.workareaLabe = new System.Windows.Forms.Label();
            this.panel_main_menu = new System.Windows.Forms.Panel();
            this.Iset3 = new System.Windows.Forms.NumericUpDown();
            this.lb_setpo3 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.maxpo3 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.lb_setIo3 = new System.Windows.Forms.Label();
            this.Iset2 = new System.Windows.Forms.NumericUpDown();
            this.lb_setpo2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.maxpo2 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.lb_setIo2 = new System.Windows.Forms.Label();
            this.Iset1 = new System.Windows.Forms.NumericUpDown();
            this.lb_setpo1 = new System.Windows.Forms.Label();
            this.comboBox_model = new System.Windows.Forms.ComboBox();
            this.label_product_model = new System.Windows.Forms.Label();
            this.lb_dimtype = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.cbox_dimtype = new System.Windows.Forms.ComboBox();
            this.maxpo1 = new System.Windows.Forms.NumericUpDown();
            this.label_A = new System.Windows.Forms.Label();
            this.lb_setIo1 = new System.Windows.Forms.Label();
            this.cb_constantpower = new System.Windows.Forms.CheckBox();
            this.label_com = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage2_4 = new System.Windows.Forms.TabPage();
            this.panel_system_param = new System.Windows.Forms.Panel();
            this.gb_dimline = new System.Windows.Forms.GroupBox();
            this.label_min_value = new System.Windows.Forms.Label();
            this.cb_enableOTP = new System.Windows.Forms.CheckBox();
            this.tb_protectpara = new System.Windows.Forms.TextBox();
            this.lb_protectpara = new System.Windows.Forms.Label();
            this.textBox_min_value = new System.Windows.Forms.TextBox();
            this.comboBox_dimming_vol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_dimingvolt = new System.Windows.Forms.Label();
            this.textBox_on_value = new System.Windows.Forms.TextBox();
            this.checkBox_enable_DVCC = new System.Windows.Forms.CheckBox();
            this.checkBox_enable_xx_compensate = new System.Windows.Forms.CheckBox();
            this.textBox_OTP = new System.Windows.Forms.TextBox();
            this.label_baifenhao9 = new System.Windows.Forms.Label();
            this.checkBox_enable_opposite = new System.Windows.Forms.CheckBox();
            this.label_on_value = new System.Windows.Forms.Label();
            this.label_ssd = new System.Windows.Forms.Label();
            this.label_off_value = new System.Windows.Forms.Label();
            this.checkBox_enable_up_pull = new System.Windows.Forms.CheckBox();
            this.checkBox_output_off_enable = new System.Windows.Forms.CheckBox();
            this.label_OTP = new System.Windows.Forms.Label();
            this.checkBox_LockDriver = new System.Windows.Forms.CheckBox();
            this.textBox_off_value = new System.Windows.Forms.TextBox();
            this.label_baifenbgao12 = new System.Windows.Forms.Label();
            this.gp_softstart = new System.Windows.Forms.GroupBox();
            this.cb_softstart = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_softstartOut = new System.Windows.Forms.Label();
            this.tb_softstartOut = new System.Windows.Forms.TextBox();
            this.lb_softstartT = new System.Windows.Forms.Label();
            this.cb_time = new System.Windows.Forms.ComboBox();
            this.panel_dim_curve = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label_dim_curve10 = new System.Windows.Forms.Label();
            this.label_dim_curve9 = new System.Windows.Forms.Label();
            this.label_dim_curve8 = new System.Windows.Forms.Label();
            this.label_dim_curve7 = new System.Windows.Forms.Label();
            this.label_dim_curve6 = new System.Windows.Forms.Label();
            this.label_dim_curve5 = new System.Windows.Forms.Label();
            this.label_dim_curve4 = new System.Windows.Forms.Label();
            this.label_dim_curve3 = new System.Windows.Forms.Label();
            this.label_dim_curve2 = new System.Windows.Forms.Label();
            this.label_dim_curve1 = new System.Windows.Forms.Label();
            this.pictureBox_dim_curve = new System.Windows.Forms.PictureBox();
            this.tabPage2_2 = new System.Windows.Forms.TabPage();
            this.cb_fadetime = new System.Windows.Forms.ComboBox();
            this.chart_timing = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lb_time_fadetime = new System.Windows.Forms.Label();
            this.lb_timingtype = new System.Windows.Forms.Label();
            this.cbox_timingtype = new System.Windows.Forms.ComboBox();
            this.PB1_Q = new System.Windows.Forms.PictureBox();
            this.groupBox_midnight = new System.Windows.Forms.GroupBox();
            this.lb_ptma_uint = new System.Windows.Forms.Label();
            this.lb_ontime_uint = new System.Windows.Forms.Label();
            this.tb_ontime = new System.Windows.Forms.TextBox();
            this.tb_ptma = new System.Windows.Forms.TextBox();
            this.lb_refdays_uint = new System.Windows.Forms.Label();
            this.numericUpDown_refDay = new System.Windows.Forms.NumericUpDown();
            this.lb_ptma = new System.Windows.Forms.Label();
            this.lb_powerontime = new System.Windows.Forms.Label();
            this.label_refdays = new System.Windows.Forms.Label();
            this.button_timing_dim_defaults = new System.Windows.Forms.Button();
            this.groupBox_traditional_timing_program = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label64 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.dt_midnight = new System.Windows.Forms.DateTimePicker();
            this.label1_power = new System.Windows.Forms.Label();
            this.label_baifenhao8 = new System.Windows.Forms.Label();
            this.numericUpDown_time_ctr_P7 = new System.Windows.Forms.NumericUpDown();
            this.label_baifenhao7 = new System.Windows.Forms.Label();
            this.numericUpDown_time_ctr_P6 = new System.Windows.Forms.NumericUpDown();
            this.lb_midnight = new System.Windows.Forms.Label();
            this.label_baifenhao6 = new System.Windows.Forms.Label();
            this.numericUpDown_time_ctr_P5 = new System.Windows.Forms.NumericUpDown();
            this.label_baifenhao5 = new System.Windows.Forms.Label();
            this.numericUpDown_time_ctr_P4 = new System.Windows.Forms.NumericUpDown();
            this.label_baifenhao4 = new System.Windows.Forms.Label();
            this.numericUpDown_time_ctr_P3 = new System.Windows.Forms.NumericUpDown();
            this.label_baifenhao3 = new System.Windows.Forms.Label();
            this.numericUpDown_time_ctr_P2 = new System.Windows.Forms.NumericUpDown();
            this.label_baifenhao2 = new System.Windows.Forms.Label();
            this.numericUpDown_time_ctr_P1 = new System.Windows.Forms.NumericUpDown();
            this.tp_switch = new System.Windows.Forms.TabPage();
            this.gb_Switch = new System.Windows.Forms.GroupBox();
            this.lb_switchOut5 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.nud_switchout5 = new System.Windows.Forms.NumericUpDown();
            this.lb_switch5 = new System.Windows.Forms.Label();
            this.lb_light_delay = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lb_light_on = new System.Windows.Forms.Label();
            this.lb_light_off = new System.Windows.Forms.Label();
            this.nud_lightdelay = new System.Windows.Forms.NumericUpDown();
            this.nud_lighton = new System.Windows.Forms.NumericUpDown();
            this.nud_lightoff = new System.Windows.Forms.NumericUpDown();
            this.cb_enable_light = new System.Windows.Forms.CheckBox();
            this.lb_switchOut4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nud_switchout4 = new System.Windows.Forms.NumericUpDown();
            this.lb_switch4 = new System.Windows.Forms.Label();
            this.lb_switchOut3 = new System.Windows.Forms.Label();
            this.lb_switchOut2 = new System.Windows.Forms.Label();
            this.lb_switchOut1 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.label164 = new System.Windows.Forms.Label();
            this.lb_switch3 = new System.Windows.Forms.Label();
            this.lb_switch2 = new System.Windows.Forms.Label();
            this.lb_switch1 = new System.Windows.Forms.Label();
            this.nud_switchout3 = new System.Windows.Forms.NumericUpDown();
            this.nud_switchout2 = new System.Windows.Forms.NumericUpDown();
            this.bt_readswitch = new System.Windows.Forms.Button();
            this.bt_setswitch = new System.Windows.Forms.Button();
            this.nud_switchout1 = new System.Windows.Forms.NumericUpDown();
            this.cb_enable_switch = new System.Windows.Forms.CheckBox();
            this.tabPage2_3 = new System.Windows.Forms.TabPage();
            this.checkBox_enable_compensate = new System.Windows.Forms.CheckBox();
            this.panel_compensate = new System.Windows.Forms.Panel();
            this.chart_GSBC = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label3 = new System.Windows.Forms.Label();
            this.label_GSBC_maxP = new System.Windows.Forms.Label();
            this.textBox_kH14 = new System.Windows.Forms.TextBox();
            this.textBox_kH13 = new System.Windows.Forms.TextBox();
            this.textBox_kH12 = new System.Windows.Forms.TextBox();
            this.textBox_kH11 = new System.Windows.Forms.TextBox();
            this.textBox_kH10 = new System.Windows.Forms.TextBox();
            this.textBox_kH9 = new System.Windows.Forms.TextBox();
            this.textBox_kH8 = new System.Windows.Forms.TextBox();
            this.textBox_kH7 = new System.Windows.Forms.TextBox();
            this.textBox_kH6 = new System.Windows.Forms.TextBox();
            this.textBox_kH5 = new System.Windows.Forms.TextBox();
            this.textBox_kH4 = new System.Windows.Forms.TextBox();
            this.textBox_kH3 = new System.Windows.Forms.TextBox();
            this.textBox_kH2 = new System.Windows.Forms.TextBox();
            this.textBox_kH1 = new System.Windows.Forms.TextBox();
            this.textBox_IP14 = new System.Windows.Forms.TextBox();
            this.textBox_IP13 = new System.Windows.Forms.TextBox();
            this.textBox_IP12 = new System.Windows.Forms.TextBox();
            this.textBox_IP11 = new System.Windows.Forms.TextBox();
            this.textBox_IP10 = new System.Windows.Forms.TextBox();
            this.textBox_IP9 = new System.Windows.Forms.TextBox();
            this.textBox_IP8 = new System.Windows.Forms.TextBox();
            this.textBox_IP7 = new System.Windows.Forms.TextBox();
            this.textBox_IP6 = new System.Windows.Forms.TextBox();
            this.textBox_IP5 = new System.Windows.Forms.TextBox();
            this.textBox_IP4 = new System.Windows.Forms.TextBox();
            this.textBox_IP3 = new System.Windows.Forms.TextBox();
            this.textBox_IP2 = new System.Windows.Forms.TextBox();
            this.textBox_IP1 = new System.Windows.Forms.TextBox();
            this.label_current_pesent = new System.Windows.Forms.Label();
            this.label_time_kH = new System.Windows.Forms.Label();
            this.button_defaults = new System.Windows.Forms.Button();
            this.button_formation_curve = new System.Windows.Forms.Button();
            this.tp_adjustI = new System.Windows.Forms.TabPage();
            this.gp_adjustiok = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_thousand_ratio = new System.Windows.Forms.TextBox();
            this.lb_pwm_1000 = new System.Windows.Forms.Label();
            this.bt_read_adjustcurrent = new System.Windows.Forms.Button();
            this.bt_adjustcurrent = new System.Windows.Forms.Button();
            this.tb_adjustIk1 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk2 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk3 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk4 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk5 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk6 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk7 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk8 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk9 = new System.Windows.Forms.TextBox();
            this.tb_adjustIk10 = new System.Windows.Forms.TextBox();
            this.bt_adjustiok1 = new System.Windows.Forms.Button();
            this.bt_adjustiok2 = new System.Windows.Forms.Button();
            this.bt_adjustiok3 = new System.Windows.Forms.Button();
            this.bt_adjustiok4 = new System.Windows.Forms.Button();
            this.bt_adjustiok5 = new System.Windows.Forms.Button();
            this.bt_adjustiok6 = new System.Windows.Forms.Button();
            this.bt_adjustiok7 = new System.Windows.Forms.Button();
            this.bt_adjustiok8 = new System.Windows.Forms.Button();
            this.bt_adjustiok9 = new System.Windows.Forms.Button();
            this.bt_adjustiok10 = new System.Windows.Forms.Button();
            this.gp_adjustPWM = new System.Windows.Forms.GroupBox();
            this.bt_readpwm = new System.Windows.Forms.Button();
            this.bt_setpwm = new System.Windows.Forms.Button();
            this.tb_Iset1 = new System.Windows.Forms.TextBox();
            this.bt_calcualatepwm = new System.Windows.Forms.Button();
            this.tb_pwm1 = new System.Windows.Forms.TextBox();
            this.tb_outI11 = new System.Windows.Forms.TextBox();
            this.tb_pwm2 = new System.Windows.Forms.TextBox();
            this.tb_outI10 = new System.Windows.Forms.TextBox();
            this.tb_pwm3 = new System.Windows.Forms.TextBox();
            this.tb_outI9 = new System.Windows.Forms.TextBox();
            this.tb_pwm4 = new System.Windows.Forms.TextBox();
            this.tb_outI8 = new System.Windows.Forms.TextBox();
            this.tb_pwm5 = new System.Windows.Forms.TextBox();
            this.tb_outI7 = new System.Windows.Forms.TextBox();
            this.tb_pwm6 = new System.Windows.Forms.TextBox();
            this.tb_outI6 = new System.Windows.Forms.TextBox();
            this.tb_pwm7 = new System.Windows.Forms.TextBox();
            this.tb_outI5 = new System.Windows.Forms.TextBox();
            this.tb_pwm8 = new System.Windows.Forms.TextBox();
            this.tb_outI4 = new System.Windows.Forms.TextBox();
            this.tb_pwm9 = new System.Windows.Forms.TextBox();
            this.tb_outI3 = new System.Windows.Forms.TextBox();
            this.tb_pwm10 = new System.Windows.Forms.TextBox();
            this.tb_outI2 = new System.Windows.Forms.TextBox();
            this.tb_pwm11 = new System.Windows.Forms.TextBox();
            this.tb_outI1 = new System.Windows.Forms.TextBox();
            this.tb_Iset2 = new System.Windows.Forms.TextBox();
            this.tb_Iset11 = new System.Windows.Forms.TextBox();
            this.tb_Iset3 = new System.Windows.Forms.TextBox();
            this.tb_Iset10 = new System.Windows.Forms.TextBox();
            this.tb_Iset4 = new System.Windows.Forms.TextBox();
            this.tb_Iset9 = new System.Windows.Forms.TextBox();
            this.tb_Iset5 = new System.Windows.Forms.TextBox();
            this.tb_Iset8 = new System.Windows.Forms.TextBox();
            this.tb_Iset6 = new System.Windows.Forms.TextBox();
            this.tb_Iset7 = new System.Windows.Forms.TextBox();
            this.tp_adjustU = new System.Windows.Forms.TabPage();
            this.gp_adjustvolts = new System.Windows.Forms.GroupBox();
            this.tb_adjustUk1 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk2 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk3 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk4 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk5 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk6 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk7 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk8 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk9 = new System.Windows.Forms.TextBox();
            this.tb_adjustUk10 = new System.Windows.Forms.TextBox();
            this.bt_adjustU1 = new System.Windows.Forms.Button();
            this.bt_adjustU2 = new System.Windows.Forms.Button();
            this.bt_adjustU3 = new System.Windows.Forms.Button();
            this.bt_adjustU4 = new System.Windows.Forms.Button();
            this.bt_adjustU5 = new System.Windows.Forms.Button();
            this.bt_adjustU6 = new System.Windows.Forms.Button();
            this.bt_adjustU7 = new System.Windows.Forms.Button();
            this.bt_adjustU8 = new System.Windows.Forms.Button();
            this.bt_adjustU9 = new System.Windows.Forms.Button();
            this.bt_adjustU10 = new System.Windows.Forms.Button();
            this.bt_read_adjustvolt = new System.Windows.Forms.Button();
            this.bt_adjust_volt = new System.Windows.Forms.Button();
            this.tp_adjustDimLine = new System.Windows.Forms.TabPage();
            this.gp_adjustDimLine = new System.Windows.Forms.GroupBox();
            this.tb_DimLine1 = new System.Windows.Forms.TextBox();
            this.tb_05V = new System.Windows.Forms.TextBox();
            this.tb_1V = new System.Windows.Forms.TextBox();
            this.tb_2V = new System.Windows.Forms.TextBox();
            this.tb_3V = new System.Windows.Forms.TextBox();
            this.tb_4V = new System.Windows.Forms.TextBox();
            this.tb_5V = new System.Windows.Forms.TextBox();
            this.tb_6V = new System.Windows.Forms.TextBox();
            this.tb_7V = new System.Windows.Forms.TextBox();
            this.tb_8V = new System.Windows.Forms.TextBox();
            this.tb_9V = new System.Windows.Forms.TextBox();
            this.tb_10V = new System.Windows.Forms.TextBox();
            this.tb_DimLine2 = new System.Windows.Forms.TextBox();
            this.tb_DimLine3 = new System.Windows.Forms.TextBox();
            this.tb_DimLine4 = new System.Windows.Forms.TextBox();
            this.tb_DimLine5 = new System.Windows.Forms.TextBox();
            this.tb_DimLine6 = new System.Windows.Forms.TextBox();
            this.tb_DimLine7 = new System.Windows.Forms.TextBox();
            this.tb_DimLine8 = new System.Windows.Forms.TextBox();
            this.tb_DimLine9 = new System.Windows.Forms.TextBox();
            this.tb_DimLine10 = new System.Windows.Forms.TextBox();
            this.tb_DimLine11 = new System.Windows.Forms.TextBox();
            this.bt_readDimLine = new System.Windows.Forms.Button();
            this.bt_adjustDimLine = new System.Windows.Forms.Button();
            this.tabPage2_1 = new System.Windows.Forms.TabPage();
            this.gb_inputpara = new System.Windows.Forms.GroupBox();
            this.lb_PF_uint = new System.Windows.Forms.Label();
            this.lb_AC_Fre_uint = new System.Windows.Forms.Label();
            this.lb_Input_power_uint = new System.Windows.Forms.Label();
            this.lb_Input_current_uint = new System.Windows.Forms.Label();
            this.lb_inputvolt_uint = new System.Windows.Forms.Label();
            this.tb_pf = new System.Windows.Forms.TextBox();
            this.tb_ac_fre = new System.Windows.Forms.TextBox();
            this.tb_input_power = new System.Windows.Forms.TextBox();
            this.tb_input_current = new System.Windows.Forms.TextBox();
            this.tb_input_volt = new System.Windows.Forms.TextBox();
            this.bt_read_input = new System.Windows.Forms.Button();
            this.lb_PF = new System.Windows.Forms.Label();
            this.lb_ac_fre = new System.Windows.Forms.Label();
            this.lb_input_power = new System.Windows.Forms.Label();
            this.lb_input_current = new System.Windows.Forms.Label();
            this.lb_inputvolt = new System.Windows.Forms.Label();
            this.groupBoxUpd = new System.Windows.Forms.GroupBox();
            this.cB_gotoboot = new System.Windows.Forms.CheckBox();
            this.btSTARTUpd = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.updSTATUS = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btOPEN = new System.Windows.Forms.Button();
            this.FilePath = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.groupBoxParam = new System.Windows.Forms.GroupBox();
            this.lb_current_I_uint = new System.Windows.Forms.Label();
            this.lb_current_U_uint = new System.Windows.Forms.Label();
            this.textBox_Nax_temp = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_Max_temp_time1 = new System.Windows.Forms.TextBox();
            this.label_Max_temp_time0 = new System.Windows.Forms.Label();
            this.label_Max_temp_time1 = new System.Windows.Forms.Label();
            this.textBox_Max_temp_time0 = new System.Windows.Forms.TextBox();
            this.label_C1 = new System.Windows.Forms.Label();
            this.button_read_system_param = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label_work_times = new System.Windows.Forms.Label();
            this.label_Max_temp = new System.Windows.Forms.Label();
            this.textBox_work_time_Y = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Label_name1 = new System.Windows.Forms.Label();
            this.tb_current_U = new System.Windows.Forms.TextBox();
            this.label_current_temp = new System.Windows.Forms.Label();
            this.textBox_gwcs = new System.Windows.Forms.TextBox();
            this.lb_current_I = new System.Windows.Forms.Label();
            this.label_gwcs = new System.Windows.Forms.Label();
            this.tb_current_I = new System.Windows.Forms.TextBox();
            this.label_C = new System.Windows.Forms.Label();
            this.lb_current_U = new System.Windows.Forms.Label();
            this.textBox_current_temp = new System.Windows.Forms.TextBox();
            this.label_retention_time = new System.Windows.Forms.Label();
            this.textBox_work_time_D = new System.Windows.Forms.TextBox();
            this.textBox_work_time_H = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button_DIM_defaults = new System.Windows.Forms.Button();
            this.groupBox_output_off = new System.Windows.Forms.GroupBox();
            this.label_text_IUP = new System.Windows.Forms.Label();
            this.label_Style_user_defined = new System.Windows.Forms.Label();
            this.textBox_Max_I = new System.Windows.Forms.TextBox();
            this.label_product_series = new System.Windows.Forms.Label();
            this.groupBox_DIM_elec_level = new System.Windows.Forms.GroupBox();
            this.comboBox_resistance_gear = new System.Windows.Forms.ComboBox();
            this.comboBox_PWM_rate = new System.Windows.Forms.ComboBox();
            this.comboBox_DIM_gear = new System.Windows.Forms.ComboBox();
            this.label_resistance_gear = new System.Windows.Forms.Label();
            this.label_PWM_rate = new System.Windows.Forms.Label();
            this.label_DIM_gear = new System.Windows.Forms.Label();
            this.groupBox_DIM_logic = new System.Windows.Forms.GroupBox();
            this.checkBox_sense_direction = new System.Windows.Forms.CheckBox();
            this.label_sense_direciton = new System.Windows.Forms.Label();
            this.tb_jobs = new System.Windows.Forms.TextBox();
            this.lb_jobs = new System.Windows.Forms.Label();
            this.button_restore_defaults = new System.Windows.Forms.Button();
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Label_name = new System.Windows.Forms.Label();
            this.Label_Connect_ST = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.gb_log = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.bt_scanport = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bgTransWorker = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel_operation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_UI)).BeginInit();
            this.panel_main_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Iset3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxpo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iset2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxpo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxpo1)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage2_4.SuspendLayout();
            this.panel_system_param.SuspendLayout();
            this.gb_dimline.SuspendLayout();
            this.gp_softstart.SuspendLayout();
            this.panel_dim_curve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dim_curve)).BeginInit();
            this.tabPage2_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_timing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB1_Q)).BeginInit();
            this.groupBox_midnight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_refDay)).BeginInit();
            this.groupBox_traditional_timing_program.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P1)).BeginInit();
            this.tp_switch.SuspendLayout();
            this.gb_Switch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_lightdelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_lighton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_lightoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout1)).BeginInit();
            this.tabPage2_3.SuspendLayout();
            this.panel_compensate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_GSBC)).BeginInit();
            this.tp_adjustI.SuspendLayout();
            this.gp_adjustiok.SuspendLayout();
            this.gp_adjustPWM.SuspendLayout();
            this.tp_adjustU.SuspendLayout();
            this.gp_adjustvolts.SuspendLayout();
            this.tp_adjustDimLine.SuspendLayout();
            this.gp_adjustDimLine.SuspendLayout();
            this.tabPage2_1.SuspendLayout();
            this.gb_inputpara.SuspendLayout();
            this.groupBoxUpd.SuspendLayout();
            this.groupBoxParam.SuspendLayout();
            this.groupBox_output_off.SuspendLayout();
            this.groupBox_DIM_elec_level.SuspendLayout();
            this.groupBox_DIM_logic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.gb_log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_reconnect
            // 
            this.button_reconnect.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_reconnect.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_reconnect, "button_reconnect");
            this.button_reconnect.ForeColor = System.Drawing.Color.Black;
            this.button_reconnect.Name = "button_reconnect";
            this.button_reconnect.UseVisualStyleBackColor = false;
            this.button_reconnect.Click += new System.EventHandler(this.button_reconnect_Click);
            // 
            // button_language
            // 
            this.button_language.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_language.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_language, "button_language");
            this.button_language.ForeColor = System.Drawing.Color.Black;
            this.button_language.Name = "button_language";
            this.button_language.UseVisualStyleBackColor = false;
            this.button_language.Click += new System.EventHandler(this.button_language_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.panel_operation);
            this.tabPage1.Controls.Add(this.richTBINFO);
            this.tabPage1.Controls.Add(this.chart_UI);
            this.tabPage1.Controls.Add(this.VMin);
            this.tabPage1.Controls.Add(this.VMax);
            this.tabPage1.Controls.Add(this.workareaLabe);
            this.tabPage1.Controls.Add(this.panel_main_menu);
            this.tabPage1.Controls.Add(this.cb_constantpower);
            this.tabPage1.Controls.Add(this.label_com);
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Controls.Add(this.tb_jobs);
            this.tabPage1.Controls.Add(this.lb_jobs);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage1_Paint);
            // 
            // panel_operation
            // 
            this.panel_operation.Controls.Add(this.autoSet);
            this.panel_operation.Controls.Add(this.button_read_driver);
            this.panel_operation.Controls.Add(this.button_import_configure);
            this.panel_operation.Controls.Add(this.button_load_to_scslq);
            this.panel_operation.Controls.Add(this.button_configure_param);
            this.panel_operation.Controls.Add(this.tb_softversion);
            this.panel_operation.Controls.Add(this.lb_softversion);
            this.panel_operation.Controls.Add(this.button_save_configure);
            resources.ApplyResources(this.panel_operation, "panel_operation");
            this.panel_operation.Name = "panel_operation";
            // 
            // autoSet
            // 
            resources.ApplyResources(this.autoSet, "autoSet");
            this.autoSet.Name = "autoSet";
            this.autoSet.UseVisualStyleBackColor = true;
            this.autoSet.CheckedChanged += new System.EventHandler(this.autoSet_CheckedChanged);
            // 
            // button_read_driver
            // 
            this.button_read_driver.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_read_driver.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_read_driver, "button_read_driver");
            this.button_read_driver.ForeColor = System.Drawing.Color.Black;
            this.button_read_driver.Name = "button_read_driver";
            this.button_read_driver.UseVisualStyleBackColor = false;
            this.button_read_driver.Click += new System.EventHandler(this.button_read_driver_Click);
            // 
            // button_import_configure
            // 
            this.button_import_configure.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_import_configure.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_import_configure, "button_import_configure");
            this.button_import_configure.ForeColor = System.Drawing.Color.Black;
            this.button_import_configure.Name = "button_import_configure";
            this.button_import_configure.UseVisualStyleBackColor = false;
            this.button_import_configure.Click += new System.EventHandler(this.button_import_configure_Click);
            // 
            // button_load_to_scslq
            // 
            this.button_load_to_scslq.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_load_to_scslq.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_load_to_scslq, "button_load_to_scslq");
            this.button_load_to_scslq.ForeColor = System.Drawing.Color.Black;
            this.button_load_to_scslq.Name = "button_load_to_scslq";
            this.button_load_to_scslq.UseVisualStyleBackColor = false;
            this.button_load_to_scslq.Click += new System.EventHandler(this.button_load_to_scslq_Click);
            // 
            // button_configure_param
            // 
            this.button_configure_param.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_configure_param.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_configure_param, "button_configure_param");
            this.button_configure_param.ForeColor = System.Drawing.Color.Black;
            this.button_configure_param.Name = "button_configure_param";
            this.button_configure_param.UseVisualStyleBackColor = false;
            this.button_configure_param.Click += new System.EventHandler(this.button_configure_param_Click);
            // 
            // tb_softversion
            // 
            this.tb_softversion.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tb_softversion, "tb_softversion");
            this.tb_softversion.ForeColor = System.Drawing.Color.Black;
            this.tb_softversion.Name = "tb_softversion";
            // 
            // lb_softversion
            // 
            resources.ApplyResources(this.lb_softversion, "lb_softversion");
            this.lb_softversion.Name = "lb_softversion";
            // 
            // button_save_configure
            // 
            this.button_save_configure.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_save_configure.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_save_configure, "button_save_configure");
            this.button_save_configure.ForeColor = System.Drawing.Color.Black;
            this.button_save_configure.Name = "button_save_configure";
            this.button_save_configure.UseVisualStyleBackColor = false;
            this.button_save_configure.Click += new System.EventHandler(this.button_save_configure_Click);
            // 
            // richTBINFO
            // 
            resources.ApplyResources(this.richTBINFO, "richTBINFO");
            this.richTBINFO.Name = "richTBINFO";
            // 
            // chart_UI
            // 
            this.chart_UI.BackColor = System.Drawing.Color.Transparent;
            chartArea11.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.Horizontal;
            chartArea11.AxisX.IsLabelAutoFit = false;
            chartArea11.AxisX.LabelStyle.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea11.AxisX.Maximum = 100D;
            chartArea11.AxisX.MaximumAutoSize = 100F;
            chartArea11.AxisX.Minimum = 0D;
            chartArea11.AxisX.Title = "Current(%)";
            chartArea11.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea11.AxisX.TitleFont = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea11.AxisY.IsLabelAutoFit = false;
            chartArea11.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea11.AxisY.Title = "Voltage(V)";
            chartArea11.AxisY.TitleFont = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea11.BackColor = System.Drawing.Color.Transparent;
            chartArea11.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.DiagonalRight;
            chartArea11.Name = "ChartArea1";
            chartArea11.Position.Auto = false;
            chartArea11.Position.Height = 83.90323F;
            chartArea11.Position.Width = 100F;
            chartArea11.Position.Y = 3F;
            this.chart_UI.ChartAreas.Add(chartArea11);
            legend11.Alignment = System.Drawing.StringAlignment.Center;
            legend11.BackColor = System.Drawing.Color.Transparent;
            legend11.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend11.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend11.IsTextAutoFit = false;
            legend11.Name = "Legend1";
            legend11.Position.Auto = false;
            legend11.Position.Height = 7.096774F;
            legend11.Position.Width = 78F;
            legend11.Position.X = 15.14423F;
            legend11.Position.Y = 85F;
            this.chart_UI.Legends.Add(legend11);
            resources.ApplyResources(this.chart_UI, "chart_UI");
            this.chart_UI.Name = "chart_UI";
            series11.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series11.BorderWidth = 2;
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Color = System.Drawing.Color.Black;
            series11.Legend = "Legend1";
            series11.Name = "PerformanceArea";
            series11.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            series11.ShadowOffset = 1;
            series11.YValuesPerPoint = 2;
            series12.BorderColor = System.Drawing.Color.White;
            series12.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series12.BorderWidth = 2;
            series12.ChartArea = "ChartArea1";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series12.Color = System.Drawing.Color.Red;
            series12.Legend = "Legend1";
            series12.Name = "ConstantPower";
            series12.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            series12.ShadowOffset = 1;
            series13.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.DiagonalRight;
            series13.BorderWidth = 2;
            series13.ChartArea = "ChartArea1";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series13.Color = System.Drawing.Color.DodgerBlue;
            series13.EmptyPointStyle.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            series13.EmptyPointStyle.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            series13.Legend = "Legend1";
            series13.Name = "ProgramArea";
            series13.ShadowColor = System.Drawing.Color.Transparent;
            series13.ShadowOffset = 1;
            series13.YValuesPerPoint = 2;
            series14.ChartArea = "ChartArea1";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series14.Color = System.Drawing.Color.Transparent;
            series14.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series14.IsValueShownAsLabel = true;
            series14.IsVisibleInLegend = false;
            series14.Label = "Vmax=#VALV";
            series14.Legend = "Legend1";
            series14.Name = "Vmax";
            series14.Points.Add(dataPoint31);
            series15.ChartArea = "ChartArea1";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series15.Color = System.Drawing.Color.Transparent;
            series15.CustomProperties = "LabelStyle=Bottom";
            series15.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series15.IsValueShownAsLabel = true;
            series15.IsVisibleInLegend = false;
            series15.Label = "Vmin=#VALV";
            series15.Legend = "Legend1";
            series15.Name = "Vmin";
            series15.SmartLabelStyle.CalloutLineAnchorCapStyle = System.Windows.Forms.DataVisualization.Charting.LineAnchorCapStyle.Round;
            series15.SmartLabelStyle.MovingDirection = System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Bottom | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Left | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomLeft | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomRight | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Center;
            series15.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series16.ChartArea = "ChartArea1";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series16.CustomProperties = "LabelStyle=TopLeft, IsXAxisQuantitative=True";
            series16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series16.IsValueShownAsLabel = true;
            series16.IsVisibleInLegend = false;
            series16.Label = "#LABEL";
            series16.LabelBackColor = System.Drawing.Color.Transparent;
            series16.LabelBorderColor = System.Drawing.Color.Transparent;
            series16.LabelBorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series16.LabelForeColor = System.Drawing.Color.DodgerBlue;
            series16.Legend = "Legend1";
            series16.Name = "IVset";
            series16.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.Yes;
            series16.SmartLabelStyle.IsMarkerOverlappingAllowed = true;
            this.chart_UI.Series.Add(series11);
            this.chart_UI.Series.Add(series12);
            this.chart_UI.Series.Add(series13);
            this.chart_UI.Series.Add(series14);
            this.chart_UI.Series.Add(series15);
            this.chart_UI.Series.Add(series16);
            // 
            // VMin
            // 
            resources.ApplyResources(this.VMin, "VMin");
            this.VMin.Name = "VMin";
            // 
            // VMax
            // 
            resources.ApplyResources(this.VMax, "VMax");
            this.VMax.Name = "VMax";
            // 
            // workareaLabe
            // 
            resources.ApplyResources(this.workareaLabe, "workareaLabe");
            this.workareaLabe.ForeColor = System.Drawing.Color.Blue;
            this.workareaLabe.Name = "workareaLabe";
            // 
            // panel_main_menu
            // 
            this.panel_main_menu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_main_menu.Controls.Add(this.Iset3);
            this.panel_main_menu.Controls.Add(this.lb_setpo3);
            this.panel_main_menu.Controls.Add(this.label17);
            this.panel_main_menu.Controls.Add(this.maxpo3);
            this.panel_main_menu.Controls.Add(this.label18);
            this.panel_main_menu.Controls.Add(this.lb_setIo3);
            this.panel_main_menu.Controls.Add(this.Iset2);
            this.panel_main_menu.Controls.Add(this.lb_setpo2);
            this.panel_main_menu.Controls.Add(this.label6);
            this.panel_main_menu.Controls.Add(this.maxpo2);
            this.panel_main_menu.Controls.Add(this.label7);
            this.panel_main_menu.Controls.Add(this.lb_setIo2);
            this.panel_main_menu.Controls.Add(this.Iset1);
            this.panel_main_menu.Controls.Add(this.lb_setpo1);
            this.panel_main_menu.Controls.Add(this.comboBox_model);
            this.panel_main_menu.Controls.Add(this.label_product_model);
            this.panel_main_menu.Controls.Add(this.lb_dimtype);
            this.panel_main_menu.Controls.Add(this.label41);
            this.panel_main_menu.Controls.Add(this.cbox_dimtype);
            this.panel_main_menu.Controls.Add(this.maxpo1);
            this.panel_main_menu.Controls.Add(this.label_A);
            this.panel_main_menu.Controls.Add(this.lb_setIo1);
            resources.ApplyResources(this.panel_main_menu, "panel_main_menu");
            this.panel_main_menu.Name = "panel_main_menu";
            // 
            // Iset3
            // 
            resources.ApplyResources(this.Iset3, "Iset3");
            this.Iset3.InterceptArrowKeys = false;
            this.Iset3.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Iset3.Name = "Iset3";
            this.Iset3.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Iset3.ValueChanged += new System.EventHandler(this.Iset3_ValueChanged);
            // 
            // lb_setpo3
            // 
            resources.ApplyResources(this.lb_setpo3, "lb_setpo3");
            this.lb_setpo3.Name = "lb_setpo3";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // maxpo3
            // 
            resources.ApplyResources(this.maxpo3, "maxpo3");
            this.maxpo3.ForeColor = System.Drawing.Color.Black;
            this.maxpo3.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxpo3.Name = "maxpo3";
            this.maxpo3.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lb_setIo3
            // 
            resources.ApplyResources(this.lb_setIo3, "lb_setIo3");
            this.lb_setIo3.Name = "lb_setIo3";
            // 
            // Iset2
            // 
            resources.ApplyResources(this.Iset2, "Iset2");
            this.Iset2.InterceptArrowKeys = false;
            this.Iset2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Iset2.Name = "Iset2";
            this.Iset2.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Iset2.ValueChanged += new System.EventHandler(this.Iset2_ValueChanged);
            // 
            // lb_setpo2
            // 
            resources.ApplyResources(this.lb_setpo2, "lb_setpo2");
            this.lb_setpo2.Name = "lb_setpo2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // maxpo2
            // 
            resources.ApplyResources(this.maxpo2, "maxpo2");
            this.maxpo2.ForeColor = System.Drawing.Color.Black;
            this.maxpo2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxpo2.Name = "maxpo2";
            this.maxpo2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lb_setIo2
            // 
            resources.ApplyResources(this.lb_setIo2, "lb_setIo2");
            this.lb_setIo2.Name = "lb_setIo2";
            // 
            // Iset1
            // 
            resources.ApplyResources(this.Iset1, "Iset1");
            this.Iset1.InterceptArrowKeys = false;
            this.Iset1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.Iset1.Name = "Iset1";
            this.Iset1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Iset1.ValueChanged += new System.EventHandler(this.Iset1_ValueChanged);
            // 
            // lb_setpo1
            // 
            resources.ApplyResources(this.lb_setpo1, "lb_setpo1");
            this.lb_setpo1.Name = "lb_setpo1";
            // 
            // comboBox_model
            // 
            this.comboBox_model.DropDownHeight = 166;
            resources.ApplyResources(this.comboBox_model, "comboBox_model");
            this.comboBox_model.ForeColor = System.Drawing.Color.Black;
            this.comboBox_model.FormattingEnabled = true;
            this.comboBox_model.Name = "comboBox_model";
            this.comboBox_model.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_model_DrawItem);
            this.comboBox_model.DropDown += new System.EventHandler(this.ComboBox_model_DropDown);
            this.comboBox_model.DropDownClosed += new System.EventHandler(this.comboBox_model_DropDownClosed);
            this.comboBox_model.SelectedValueChanged += new System.EventHandler(this.comboBox_model_SelectedValueChanged);
            // 
            // label_product_model
            // 
            resources.ApplyResources(this.label_product_model, "label_product_model");
            this.label_product_model.Name = "label_product_model";
            // 
            // lb_dimtype
            // 
            resources.ApplyResources(this.lb_dimtype, "lb_dimtype");
            this.lb_dimtype.Name = "lb_dimtype";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // cbox_dimtype
            // 
            this.cbox_dimtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbox_dimtype, "cbox_dimtype");
            this.cbox_dimtype.FormattingEnabled = true;
            this.cbox_dimtype.Items.AddRange(new object[] {
            resources.GetString("cbox_dimtype.Items"),
            resources.GetString("cbox_dimtype.Items1"),
            resources.GetString("cbox_dimtype.Items2")});
            this.cbox_dimtype.Name = "cbox_dimtype";
            this.cbox_dimtype.SelectedIndexChanged += new System.EventHandler(this.cb_dimtype_SelectedIndexChanged);
            // 
            // maxpo1
            // 
            resources.ApplyResources(this.maxpo1, "maxpo1");
            this.maxpo1.ForeColor = System.Drawing.Color.Black;
            this.maxpo1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxpo1.Name = "maxpo1";
            this.maxpo1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.maxpo1.ValueChanged += new System.EventHandler(this.nud_maxpo1_ValueChanged);
            // 
            // label_A
            // 
            resources.ApplyResources(this.label_A, "label_A");
            this.label_A.Name = "label_A";
            // 
            // lb_setIo1
            // 
            resources.ApplyResources(this.lb_setIo1, "lb_setIo1");
            this.lb_setIo1.Name = "lb_setIo1";
            // 
            // cb_constantpower
            // 
            resources.ApplyResources(this.cb_constantpower, "cb_constantpower");
            this.cb_constantpower.Name = "cb_constantpower";
            this.cb_constantpower.UseVisualStyleBackColor = true;
            // 
            // label_com
            // 
            resources.ApplyResources(this.label_com, "label_com");
            this.label_com.Name = "label_com";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2_4);
            this.tabControl2.Controls.Add(this.tabPage2_2);
            this.tabControl2.Controls.Add(this.tp_switch);
            this.tabControl2.Controls.Add(this.tabPage2_3);
            this.tabControl2.Controls.Add(this.tp_adjustI);
            this.tabControl2.Controls.Add(this.tp_adjustU);
            this.tabControl2.Controls.Add(this.tp_adjustDimLine);
            this.tabControl2.Controls.Add(this.tabPage2_1);
            this.tabControl2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // tabPage2_4
            // 
            this.tabPage2_4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2_4.Controls.Add(this.panel_system_param);
            resources.ApplyResources(this.tabPage2_4, "tabPage2_4");
            this.tabPage2_4.Name = "tabPage2_4";
            this.tabPage2_4.UseVisualStyleBackColor = true;
            // 
            // panel_system_param
            // 
            this.panel_system_param.Controls.Add(this.gb_dimline);
            this.panel_system_param.Controls.Add(this.gp_softstart);
            this.panel_system_param.Controls.Add(this.panel_dim_curve);
            resources.ApplyResources(this.panel_system_param, "panel_system_param");
            this.panel_system_param.Name = "panel_system_param";
            // 
            // gb_dimline
            // 
            this.gb_dimline.Controls.Add(this.label_min_value);
            this.gb_dimline.Controls.Add(this.cb_enableOTP);
            this.gb_dimline.Controls.Add(this.tb_protectpara);
            this.gb_dimline.Controls.Add(this.lb_protectpara);
            this.gb_dimline.Controls.Add(this.textBox_min_value);
            this.gb_dimline.Controls.Add(this.comboBox_dimming_vol);
            this.gb_dimline.Controls.Add(this.label1);
            this.gb_dimline.Controls.Add(this.lb_dimingvolt);
            this.gb_dimline.Controls.Add(this.textBox_on_value);
            this.gb_dimline.Controls.Add(this.checkBox_enable_DVCC);
            this.gb_dimline.Controls.Add(this.checkBox_enable_xx_compensate);
            this.gb_dimline.Controls.Add(this.textBox_OTP);
            this.gb_dimline.Controls.Add(this.label_baifenhao9);
            this.gb_dimline.Controls.Add(this.checkBox_enable_opposite);
            this.gb_dimline.Controls.Add(this.label_on_value);
            this.gb_dimline.Controls.Add(this.label_ssd);
            this.gb_dimline.Controls.Add(this.label_off_value);
            this.gb_dimline.Controls.Add(this.checkBox_enable_up_pull);
            this.gb_dimline.Controls.Add(this.checkBox_output_off_enable);
            this.gb_dimline.Controls.Add(this.label_OTP);
            this.gb_dimline.Controls.Add(this.checkBox_LockDriver);
            this.gb_dimline.Controls.Add(this.textBox_off_value);
            this.gb_dimline.Controls.Add(this.label_baifenbgao12);
            resources.ApplyResources(this.gb_dimline, "gb_dimline");
            this.gb_dimline.Name = "gb_dimline";
            this.gb_dimline.TabStop = false;
            // 
            // label_min_value
            // 
            resources.ApplyResources(this.label_min_value, "label_min_value");
            this.label_min_value.Name = "label_min_value";
            // 
            // cb_enableOTP
            // 
            resources.ApplyResources(this.cb_enableOTP, "cb_enableOTP");
            this.cb_enableOTP.Checked = true;
            this.cb_enableOTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_enableOTP.Name = "cb_enableOTP";
            this.cb_enableOTP.UseVisualStyleBackColor = true;
            // 
            // tb_protectpara
            // 
            this.tb_protectpara.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tb_protectpara, "tb_protectpara");
            this.tb_protectpara.Name = "tb_protectpara";
            // 
            // lb_protectpara
            // 
            resources.ApplyResources(this.lb_protectpara, "lb_protectpara");
            this.lb_protectpara.Name = "lb_protectpara";
            // 
            // textBox_min_value
            // 
            this.textBox_min_value.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_min_value, "textBox_min_value");
            this.textBox_min_value.Name = "textBox_min_value";
            this.textBox_min_value.Leave += new System.EventHandler(this.textBox_min_value_Leave);
            // 
            // comboBox_dimming_vol
            // 
            this.comboBox_dimming_vol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dimming_vol.ForeColor = System.Drawing.Color.Black;
            this.comboBox_dimming_vol.FormattingEnabled = true;
            this.comboBox_dimming_vol.Items.AddRange(new object[] {
            resources.GetString("comboBox_dimming_vol.Items"),
            resources.GetString("comboBox_dimming_vol.Items1"),
            resources.GetString("comboBox_dimming_vol.Items2"),
            resources.GetString("comboBox_dimming_vol.Items3")});
            resources.ApplyResources(this.comboBox_dimming_vol, "comboBox_dimming_vol");
            this.comboBox_dimming_vol.Name = "comboBox_dimming_vol";
            this.comboBox_dimming_vol.SelectedIndexChanged += new System.EventHandler(this.comboBox_dimming_vol_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Name = "label1";
            // 
            // lb_dimingvolt
            // 
            resources.ApplyResources(this.lb_dimingvolt, "lb_dimingvolt");
            this.lb_dimingvolt.Name = "lb_dimingvolt";
            // 
            // textBox_on_value
            // 
            this.textBox_on_value.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_on_value, "textBox_on_value");
            this.textBox_on_value.Name = "textBox_on_value";
            this.textBox_on_value.Leave += new System.EventHandler(this.textBox_on_value_Leave_1);
            // 
            // checkBox_enable_DVCC
            // 
            resources.ApplyResources(this.checkBox_enable_DVCC, "checkBox_enable_DVCC");
            this.checkBox_enable_DVCC.Checked = true;
            this.checkBox_enable_DVCC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_enable_DVCC.Name = "checkBox_enable_DVCC";
            this.checkBox_enable_DVCC.UseVisualStyleBackColor = true;
            // 
            // checkBox_enable_xx_compensate
            // 
            resources.ApplyResources(this.checkBox_enable_xx_compensate, "checkBox_enable_xx_compensate");
            this.checkBox_enable_xx_compensate.Name = "checkBox_enable_xx_compensate";
            this.checkBox_enable_xx_compensate.UseVisualStyleBackColor = true;
            // 
            // textBox_OTP
            // 
            this.textBox_OTP.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_OTP, "textBox_OTP");
            this.textBox_OTP.Name = "textBox_OTP";
            this.textBox_OTP.Leave += new System.EventHandler(this.textBox_OTP_Leave_2);
            // 
            // label_baifenhao9
            // 
            resources.ApplyResources(this.label_baifenhao9, "label_baifenhao9");
            this.label_baifenhao9.BackColor = System.Drawing.SystemColors.Control;
            this.label_baifenhao9.Name = "label_baifenhao9";
            // 
            // checkBox_enable_opposite
            // 
            resources.ApplyResources(this.checkBox_enable_opposite, "checkBox_enable_opposite");
            this.checkBox_enable_opposite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_enable_opposite.Name = "checkBox_enable_opposite";
            this.checkBox_enable_opposite.UseVisualStyleBackColor = true;
            this.checkBox_enable_opposite.CheckedChanged += new System.EventHandler(this.checkBox_enable_opposite_CheckedChanged);
            // 
            // label_on_value
            // 
            resources.ApplyResources(this.label_on_value, "label_on_value");
            this.label_on_value.Name = "label_on_value";
            // 
            // label_ssd
            // 
            resources.ApplyResources(this.label_ssd, "label_ssd");
            this.label_ssd.Name = "label_ssd";
            // 
            // label_off_value
            // 
            resources.ApplyResources(this.label_off_value, "label_off_value");
            this.label_off_value.Name = "label_off_value";
            // 
            // checkBox_enable_up_pull
            // 
            resources.ApplyResources(this.checkBox_enable_up_pull, "checkBox_enable_up_pull");
            this.checkBox_enable_up_pull.Checked = true;
            this.checkBox_enable_up_pull.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_enable_up_pull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_enable_up_pull.Name = "checkBox_enable_up_pull";
            this.checkBox_enable_up_pull.UseVisualStyleBackColor = true;
            // 
            // checkBox_output_off_enable
            // 
            resources.ApplyResources(this.checkBox_output_off_enable, "checkBox_output_off_enable");
            this.checkBox_output_off_enable.Checked = true;
            this.checkBox_output_off_enable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_output_off_enable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_output_off_enable.Name = "checkBox_output_off_enable";
            this.checkBox_output_off_enable.UseVisualStyleBackColor = true;
            this.checkBox_output_off_enable.CheckedChanged += new System.EventHandler(this.checkBox_output_off_enable_CheckedChanged_1);
            // 
            // label_OTP
            // 
            resources.ApplyResources(this.label_OTP, "label_OTP");
            this.label_OTP.Name = "label_OTP";
            // 
            // checkBox_LockDriver
            // 
            resources.ApplyResources(this.checkBox_LockDriver, "checkBox_LockDriver");
            this.checkBox_LockDriver.Name = "checkBox_LockDriver";
            this.checkBox_LockDriver.UseVisualStyleBackColor = false;
            // 
            // textBox_off_value
            // 
            this.textBox_off_value.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_off_value, "textBox_off_value");
            this.textBox_off_value.Name = "textBox_off_value";
            this.textBox_off_value.Leave += new System.EventHandler(this.textBox_off_value_Leave_1);
            // 
            // label_baifenbgao12
            // 
            resources.ApplyResources(this.label_baifenbgao12, "label_baifenbgao12");
            this.label_baifenbgao12.BackColor = System.Drawing.SystemColors.Control;
            this.label_baifenbgao12.Name = "label_baifenbgao12";
            // 
            // gp_softstart
            // 
            this.gp_softstart.Controls.Add(this.cb_softstart);
            this.gp_softstart.Controls.Add(this.label4);
            this.gp_softstart.Controls.Add(this.label2);
            this.gp_softstart.Controls.Add(this.lb_softstartOut);
            this.gp_softstart.Controls.Add(this.tb_softstartOut);
            this.gp_softstart.Controls.Add(this.lb_softstartT);
            this.gp_softstart.Controls.Add(this.cb_time);
            resources.ApplyResources(this.gp_softstart, "gp_softstart");
            this.gp_softstart.Name = "gp_softstart";
            this.gp_softstart.TabStop = false;
            // 
            // cb_softstart
            // 
            resources.ApplyResources(this.cb_softstart, "cb_softstart");
            this.cb_softstart.Name = "cb_softstart";
            this.cb_softstart.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lb_softstartOut
            // 
            resources.ApplyResources(this.lb_softstartOut, "lb_softstartOut");
            this.lb_softstartOut.Name = "lb_softstartOut";
            // 
            // tb_softstartOut
            // 
            this.tb_softstartOut.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tb_softstartOut, "tb_softstartOut");
            this.tb_softstartOut.Name = "tb_softstartOut";
            this.tb_softstartOut.Leave += new System.EventHandler(this.tb_softstartOut_Leave);
            // 
            // lb_softstartT
            // 
            resources.ApplyResources(this.lb_softstartT, "lb_softstartT");
            this.lb_softstartT.Name = "lb_softstartT";
            // 
            // cb_time
            // 
            this.cb_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_time.FormattingEnabled = true;
            this.cb_time.Items.AddRange(new object[] {
            resources.GetString("cb_time.Items"),
            resources.GetString("cb_time.Items1"),
            resources.GetString("cb_time.Items2"),
            resources.GetString("cb_time.Items3"),
            resources.GetString("cb_time.Items4"),
            resources.GetString("cb_time.Items5"),
            resources.GetString("cb_time.Items6"),
            resources.GetString("cb_time.Items7")});
            resources.ApplyResources(this.cb_time, "cb_time");
            this.cb_time.Name = "cb_time";
            // 
            // panel_dim_curve
            // 
            this.panel_dim_curve.Controls.Add(this.label14);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve10);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve9);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve8);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve7);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve6);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve5);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve4);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve3);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve2);
            this.panel_dim_curve.Controls.Add(this.label_dim_curve1);
            this.panel_dim_curve.Controls.Add(this.pictureBox_dim_curve);
            resources.ApplyResources(this.panel_dim_curve, "panel_dim_curve");
            this.panel_dim_curve.Name = "panel_dim_curve";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // label_dim_curve10
            // 
            resources.ApplyResources(this.label_dim_curve10, "label_dim_curve10");
            this.label_dim_curve10.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve10.Name = "label_dim_curve10";
            // 
            // label_dim_curve9
            // 
            resources.ApplyResources(this.label_dim_curve9, "label_dim_curve9");
            this.label_dim_curve9.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve9.Name = "label_dim_curve9";
            // 
            // label_dim_curve8
            // 
            resources.ApplyResources(this.label_dim_curve8, "label_dim_curve8");
            this.label_dim_curve8.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve8.Name = "label_dim_curve8";
            // 
            // label_dim_curve7
            // 
            resources.ApplyResources(this.label_dim_curve7, "label_dim_curve7");
            this.label_dim_curve7.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve7.Name = "label_dim_curve7";
            // 
            // label_dim_curve6
            // 
            resources.ApplyResources(this.label_dim_curve6, "label_dim_curve6");
            this.label_dim_curve6.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve6.Name = "label_dim_curve6";
            // 
            // label_dim_curve5
            // 
            resources.ApplyResources(this.label_dim_curve5, "label_dim_curve5");
            this.label_dim_curve5.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve5.Name = "label_dim_curve5";
            // 
            // label_dim_curve4
            // 
            resources.ApplyResources(this.label_dim_curve4, "label_dim_curve4");
            this.label_dim_curve4.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve4.Name = "label_dim_curve4";
            // 
            // label_dim_curve3
            // 
            resources.ApplyResources(this.label_dim_curve3, "label_dim_curve3");
            this.label_dim_curve3.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve3.Name = "label_dim_curve3";
            // 
            // label_dim_curve2
            // 
            resources.ApplyResources(this.label_dim_curve2, "label_dim_curve2");
            this.label_dim_curve2.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve2.Name = "label_dim_curve2";
            // 
            // label_dim_curve1
            // 
            resources.ApplyResources(this.label_dim_curve1, "label_dim_curve1");
            this.label_dim_curve1.ForeColor = System.Drawing.Color.Black;
            this.label_dim_curve1.Name = "label_dim_curve1";
            // 
            // pictureBox_dim_curve
            // 
            resources.ApplyResources(this.pictureBox_dim_curve, "pictureBox_dim_curve");
            this.pictureBox_dim_curve.Name = "pictureBox_dim_curve";
            this.pictureBox_dim_curve.TabStop = false;
            // 
            // tabPage2_2
            // 
            resources.ApplyResources(this.tabPage2_2, "tabPage2_2");
            this.tabPage2_2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2_2.Controls.Add(this.cb_fadetime);
            this.tabPage2_2.Controls.Add(this.chart_timing);
            this.tabPage2_2.Controls.Add(this.lb_time_fadetime);
            this.tabPage2_2.Controls.Add(this.lb_timingtype);
            this.tabPage2_2.Controls.Add(this.cbox_timingtype);
            this.tabPage2_2.Controls.Add(this.PB1_Q);
            this.tabPage2_2.Controls.Add(this.groupBox_midnight);
            this.tabPage2_2.Controls.Add(this.groupBox_traditional_timing_program);
            this.tabPage2_2.Name = "tabPage2_2";
            this.tabPage2_2.UseVisualStyleBackColor = true;
            this.tabPage2_2.Click += new System.EventHandler(this.tabPage2_2_Click);
            this.tabPage2_2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage2_2_Paint);
            // 
            // cb_fadetime
            // 
            this.cb_fadetime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_fadetime, "cb_fadetime");
            this.cb_fadetime.FormattingEnabled = true;
            this.cb_fadetime.Items.AddRange(new object[] {
            resources.GetString("cb_fadetime.Items"),
            resources.GetString("cb_fadetime.Items1"),
            resources.GetString("cb_fadetime.Items2"),
            resources.GetString("cb_fadetime.Items3"),
            resources.GetString("cb_fadetime.Items4"),
            resources.GetString("cb_fadetime.Items5"),
            resources.GetString("cb_fadetime.Items6"),
            resources.GetString("cb_fadetime.Items7"),
            resources.GetString("cb_fadetime.Items8"),
            resources.GetString("cb_fadetime.Items9"),
            resources.GetString("cb_fadetime.Items10"),
            resources.GetString("cb_fadetime.Items11"),
            resources.GetString("cb_fadetime.Items12"),
            resources.GetString("cb_fadetime.Items13"),
            resources.GetString("cb_fadetime.Items14"),
            resources.GetString("cb_fadetime.Items15")});
            this.cb_fadetime.Name = "cb_fadetime";
            // 
            // chart_timing
            // 
            this.chart_timing.BackColor = System.Drawing.Color.Transparent;
            chartArea12.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;
            chartArea12.AxisX.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisX.MajorGrid.Enabled = false;
            chartArea12.AxisX.MajorGrid.Interval = 0D;
            chartArea12.AxisX.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea12.AxisX.MajorGrid.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisX.MajorTickMark.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisX.Maximum = 24D;
            chartArea12.AxisX.Minimum = 0D;
            chartArea12.AxisX.MinorGrid.Enabled = true;
            chartArea12.AxisX.MinorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;
            chartArea12.AxisX.MinorGrid.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisX.MinorTickMark.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisX.Title = "Time";
            chartArea12.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea12.AxisX2.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisY.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisY.MajorGrid.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisY.MajorTickMark.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisY.Maximum = 100D;
            chartArea12.AxisY.Minimum = 0D;
            chartArea12.AxisY.MinorGrid.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisY.MinorTickMark.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.AxisY.Title = "Current(%)";
            chartArea12.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea12.AxisY2.LineColor = System.Drawing.Color.MediumTurquoise;
            chartArea12.Name = "ChartArea1";
            chartArea12.Position.Auto = false;
            chartArea12.Position.Height = 99F;
            chartArea12.Position.Width = 98F;
            chartArea12.Position.Y = 1F;
            chartArea12.ShadowColor = System.Drawing.Color.Transparent;
            this.chart_timing.ChartAreas.Add(chartArea12);
            this.chart_timing.Cursor = System.Windows.Forms.Cursors.Cross;
            legend12.Enabled = false;
            legend12.Name = "Legend1";
            legend12.ShadowColor = System.Drawing.Color.White;
            legend12.TitleSeparatorColor = System.Drawing.Color.MediumTurquoise;
            this.chart_timing.Legends.Add(legend12);
            resources.ApplyResources(this.chart_timing, "chart_timing");
            this.chart_timing.Name = "chart_timing";
            series17.ChartArea = "ChartArea1";
            series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series17.Color = System.Drawing.Color.RoyalBlue;
            series17.IsValueShownAsLabel = true;
            series17.Label = "#VAL%";
            series17.Legend = "Legend1";
            series17.Name = "sTim1";
            series17.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series18.ChartArea = "ChartArea1";
            series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series18.Color = System.Drawing.Color.Yellow;
            series18.Legend = "Legend1";
            series18.Name = "sTim2";
            series19.ChartArea = "ChartArea1";
            series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series19.Color = System.Drawing.Color.Aqua;
            series19.Legend = "Legend1";
            series19.Name = "sTim3";
            series20.ChartArea = "ChartArea1";
            series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series20.Color = System.Drawing.Color.Purple;
            series20.Legend = "Legend1";
            series20.Name = "sTim4";
            series21.ChartArea = "ChartArea1";
            series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series21.Color = System.Drawing.Color.Lime;
            series21.IsValueShownAsLabel = true;
            series21.Label = "#VALX";
            series21.LabelForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series21.Legend = "Legend1";
            series21.Name = "sCur1";
            series21.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series22.ChartArea = "ChartArea1";
            series22.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series22.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series22.LabelForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series22.Legend = "Legend1";
            series22.Name = "sCur2";
            series23.ChartArea = "ChartArea1";
            series23.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series23.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series23.LabelForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series23.Legend = "Legend1";
            series23.Name = "sCur3";
            series24.ChartArea = "ChartArea1";
            series24.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series24.LabelForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series24.Legend = "Legend1";
            series24.Name = "sCur4";
            series24.ShadowColor = System.Drawing.Color.Green;
            series25.ChartArea = "ChartArea1";
            series25.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series25.Color = System.Drawing.Color.Fuchsia;
            series25.IsValueShownAsLabel = true;
            series25.Label = "#VALX";
            series25.LabelForeColor = System.Drawing.Color.Red;
            series25.Legend = "Legend1";
            series25.Name = "smn1";
            series25.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series26.ChartArea = "ChartArea1";
            series26.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series26.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            series26.Legend = "Legend1";
            series26.Name = "smn2";
            series27.ChartArea = "ChartArea1";
            series27.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series27.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            series27.Legend = "Legend1";
            series27.Name = "smn3";
            series28.ChartArea = "ChartArea1";
            series28.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series28.Legend = "Legend1";
            series28.Name = "smn4";
            series28.ShadowColor = System.Drawing.Color.Pink;
            this.chart_timing.Series.Add(series17);
            this.chart_timing.Series.Add(series18);
            this.chart_timing.Series.Add(series19);
            this.chart_timing.Series.Add(series20);
            this.chart_timing.Series.Add(series21);
            this.chart_timing.Series.Add(series22);
            this.chart_timing.Series.Add(series23);
            this.chart_timing.Series.Add(series24);
            this.chart_timing.Series.Add(series25);
            this.chart_timing.Series.Add(series26);
            this.chart_timing.Series.Add(series27);
            this.chart_timing.Series.Add(series28);
            // 
            // lb_time_fadetime
            // 
            resources.ApplyResources(this.lb_time_fadetime, "lb_time_fadetime");
            this.lb_time_fadetime.Name = "lb_time_fadetime";
            // 
            // lb_timingtype
            // 
            this.lb_timingtype.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lb_timingtype, "lb_timingtype");
            this.lb_timingtype.Name = "lb_timingtype";
            // 
            // cbox_timingtype
            // 
            this.cbox_timingtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbox_timingtype, "cbox_timingtype");
            this.cbox_timingtype.ForeColor = System.Drawing.Color.Black;
            this.cbox_timingtype.FormattingEnabled = true;
            this.cbox_timingtype.Items.AddRange(new object[] {
            resources.GetString("cbox_timingtype.Items"),
            resources.GetString("cbox_timingtype.Items1"),
            resources.GetString("cbox_timingtype.Items2")});
            this.cbox_timingtype.Name = "cbox_timingtype";
            this.cbox_timingtype.SelectedIndexChanged += new System.EventHandler(this.cb_timingtype_SelectedIndexChanged);
            // 
            // PB1_Q
            // 
            resources.ApplyResources(this.PB1_Q, "PB1_Q");
            this.PB1_Q.Name = "PB1_Q";
            this.PB1_Q.TabStop = false;
            this.PB1_Q.MouseLeave += new System.EventHandler(this.PB1_Q_MouseLeave);
            this.PB1_Q.MouseHover += new System.EventHandler(this.PB1_Q_MouseHover);
            // 
            // groupBox_midnight
            // 
            this.groupBox_midnight.Controls.Add(this.lb_ptma_uint);
            this.groupBox_midnight.Controls.Add(this.lb_ontime_uint);
            this.groupBox_midnight.Controls.Add(this.tb_ontime);
            this.groupBox_midnight.Controls.Add(this.tb_ptma);
            this.groupBox_midnight.Controls.Add(this.lb_refdays_uint);
            this.groupBox_midnight.Controls.Add(this.numericUpDown_refDay);
            this.groupBox_midnight.Controls.Add(this.lb_ptma);
            this.groupBox_midnight.Controls.Add(this.lb_powerontime);
            this.groupBox_midnight.Controls.Add(this.label_refdays);
            this.groupBox_midnight.Controls.Add(this.button_timing_dim_defaults);
            resources.ApplyResources(this.groupBox_midnight, "groupBox_midnight");
            this.groupBox_midnight.Name = "groupBox_midnight";
            this.groupBox_midnight.TabStop = false;
            // 
            // lb_ptma_uint
            // 
            resources.ApplyResources(this.lb_ptma_uint, "lb_ptma_uint");
            this.lb_ptma_uint.Name = "lb_ptma_uint";
            // 
            // lb_ontime_uint
            // 
            resources.ApplyResources(this.lb_ontime_uint, "lb_ontime_uint");
            this.lb_ontime_uint.Name = "lb_ontime_uint";
            // 
            // tb_ontime
            // 
            resources.ApplyResources(this.tb_ontime, "tb_ontime");
            this.tb_ontime.ForeColor = System.Drawing.Color.Black;
            this.tb_ontime.Name = "tb_ontime";
            this.tb_ontime.ReadOnly = true;
            // 
            // tb_ptma
            // 
            resources.ApplyResources(this.tb_ptma, "tb_ptma");
            this.tb_ptma.ForeColor = System.Drawing.Color.Black;
            this.tb_ptma.Name = "tb_ptma";
            this.tb_ptma.ReadOnly = true;
            this.tb_ptma.TextChanged += new System.EventHandler(this.tb_ptma_TextChanged);
            // 
            // lb_refdays_uint
            // 
            resources.ApplyResources(this.lb_refdays_uint, "lb_refdays_uint");
            this.lb_refdays_uint.Name = "lb_refdays_uint";
            // 
            // numericUpDown_refDay
            // 
            resources.ApplyResources(this.numericUpDown_refDay, "numericUpDown_refDay");
            this.numericUpDown_refDay.ForeColor = System.Drawing.Color.Black;
            this.numericUpDown_refDay.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_refDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_refDay.Name = "numericUpDown_refDay";
            this.numericUpDown_refDay.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // lb_ptma
            // 
            resources.ApplyResources(this.lb_ptma, "lb_ptma");
            this.lb_ptma.Name = "lb_ptma";
            // 
            // lb_powerontime
            // 
            resources.ApplyResources(this.lb_powerontime, "lb_powerontime");
            this.lb_powerontime.Name = "lb_powerontime";
            // 
            // label_refdays
            // 
            resources.ApplyResources(this.label_refdays, "label_refdays");
            this.label_refdays.Name = "label_refdays";
            // 
            // button_timing_dim_defaults
            // 
            this.button_timing_dim_defaults.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_timing_dim_defaults, "button_timing_dim_defaults");
            this.button_timing_dim_defaults.Name = "button_timing_dim_defaults";
            this.button_timing_dim_defaults.UseVisualStyleBackColor = false;
            this.button_timing_dim_defaults.Click += new System.EventHandler(this.button_timing_dim_defaults_Click);
            // 
            // groupBox_traditional_timing_program
            // 
            this.groupBox_traditional_timing_program.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_traditional_timing_program.Controls.Add(this.label13);
            this.groupBox_traditional_timing_program.Controls.Add(this.dateTimePicker1);
            this.groupBox_traditional_timing_program.Controls.Add(this.dateTimePicker7);
            this.groupBox_traditional_timing_program.Controls.Add(this.dateTimePicker6);
            this.groupBox_traditional_timing_program.Controls.Add(this.dateTimePicker5);
            this.groupBox_traditional_timing_program.Controls.Add(this.dateTimePicker4);
            this.groupBox_traditional_timing_program.Controls.Add(this.dateTimePicker3);
            this.groupBox_traditional_timing_program.Controls.Add(this.dateTimePicker2);
            this.groupBox_traditional_timing_program.Controls.Add(this.label64);
            this.groupBox_traditional_timing_program.Controls.Add(this.label55);
            this.groupBox_traditional_timing_program.Controls.Add(this.label62);
            this.groupBox_traditional_timing_program.Controls.Add(this.label60);
            this.groupBox_traditional_timing_program.Controls.Add(this.label58);
            this.groupBox_traditional_timing_program.Controls.Add(this.label53);
            this.groupBox_traditional_timing_program.Controls.Add(this.label52);
            this.groupBox_traditional_timing_program.Controls.Add(this.dt_midnight);
            this.groupBox_traditional_timing_program.Controls.Add(this.label1_power);
            this.groupBox_traditional_timing_program.Controls.Add(this.label_baifenhao8);
            this.groupBox_traditional_timing_program.Controls.Add(this.numericUpDown_time_ctr_P7);
            this.groupBox_traditional_timing_program.Controls.Add(this.label_baifenhao7);
            this.groupBox_traditional_timing_program.Controls.Add(this.numericUpDown_time_ctr_P6);
            this.groupBox_traditional_timing_program.Controls.Add(this.lb_midnight);
            this.groupBox_traditional_timing_program.Controls.Add(this.label_baifenhao6);
            this.groupBox_traditional_timing_program.Controls.Add(this.numericUpDown_time_ctr_P5);
            this.groupBox_traditional_timing_program.Controls.Add(this.label_baifenhao5);
            this.groupBox_traditional_timing_program.Controls.Add(this.numericUpDown_time_ctr_P4);
            this.groupBox_traditional_timing_program.Controls.Add(this.label_baifenhao4);
            this.groupBox_traditional_timing_program.Controls.Add(this.numericUpDown_time_ctr_P3);
            this.groupBox_traditional_timing_program.Controls.Add(this.label_baifenhao3);
            this.groupBox_traditional_timing_program.Controls.Add(this.numericUpDown_time_ctr_P2);
            this.groupBox_traditional_timing_program.Controls.Add(this.label_baifenhao2);
            this.groupBox_traditional_timing_program.Controls.Add(this.numericUpDown_time_ctr_P1);
            resources.ApplyResources(this.groupBox_traditional_timing_program, "groupBox_traditional_timing_program");
            this.groupBox_traditional_timing_program.ForeColor = System.Drawing.Color.Black;
            this.groupBox_traditional_timing_program.Name = "groupBox_traditional_timing_program";
            this.groupBox_traditional_timing_program.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.AllowDrop = true;
            this.dateTimePicker1.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker1.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dateTimePicker1.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dateTimePicker1.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dateTimePicker1.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Value = new System.DateTime(2019, 12, 19, 17, 0, 0, 0);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.AllowDrop = true;
            this.dateTimePicker7.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker7.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dateTimePicker7.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dateTimePicker7.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dateTimePicker7.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dateTimePicker7, "dateTimePicker7");
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.ShowUpDown = true;
            this.dateTimePicker7.Value = new System.DateTime(2019, 12, 20, 7, 0, 0, 0);
            this.dateTimePicker7.ValueChanged += new System.EventHandler(this.dateTimePicker7_ValueChanged);
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.AllowDrop = true;
            this.dateTimePicker6.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker6.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dateTimePicker6.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dateTimePicker6.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dateTimePicker6.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dateTimePicker6, "dateTimePicker6");
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.ShowUpDown = true;
            this.dateTimePicker6.Value = new System.DateTime(2019, 12, 20, 5, 0, 0, 0);
            this.dateTimePicker6.ValueChanged += new System.EventHandler(this.dateTimePicker6_ValueChanged);
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.AllowDrop = true;
            this.dateTimePicker5.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker5.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dateTimePicker5.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dateTimePicker5.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dateTimePicker5.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dateTimePicker5, "dateTimePicker5");
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.ShowUpDown = true;
            this.dateTimePicker5.Value = new System.DateTime(2019, 12, 20, 3, 0, 0, 0);
            this.dateTimePicker5.ValueChanged += new System.EventHandler(this.dateTimePicker5_ValueChanged);
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.AllowDrop = true;
            this.dateTimePicker4.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker4.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dateTimePicker4.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dateTimePicker4.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dateTimePicker4.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dateTimePicker4, "dateTimePicker4");
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.ShowUpDown = true;
            this.dateTimePicker4.Value = new System.DateTime(2019, 12, 20, 0, 0, 0, 0);
            this.dateTimePicker4.ValueChanged += new System.EventHandler(this.dateTimePicker4_ValueChanged);
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.AllowDrop = true;
            this.dateTimePicker3.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker3.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dateTimePicker3.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dateTimePicker3.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dateTimePicker3.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dateTimePicker3, "dateTimePicker3");
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.ShowUpDown = true;
            this.dateTimePicker3.Value = new System.DateTime(2019, 12, 19, 21, 0, 0, 0);
            this.dateTimePicker3.ValueChanged += new System.EventHandler(this.dateTimePicker3_ValueChanged);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.AllowDrop = true;
            this.dateTimePicker2.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker2.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dateTimePicker2.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dateTimePicker2.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dateTimePicker2.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Value = new System.DateTime(2019, 12, 19, 19, 0, 0, 0);
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // dt_midnight
            // 
            this.dt_midnight.AllowDrop = true;
            this.dt_midnight.CalendarForeColor = System.Drawing.Color.Black;
            this.dt_midnight.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dt_midnight.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dt_midnight.CalendarTitleForeColor = System.Drawing.Color.Black;
            this.dt_midnight.CalendarTrailingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dt_midnight, "dt_midnight");
            this.dt_midnight.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_midnight.Name = "dt_midnight";
            this.dt_midnight.ShowUpDown = true;
            this.dt_midnight.Value = new System.DateTime(2019, 12, 20, 0, 0, 0, 0);
            // 
            // label1_power
            // 
            resources.ApplyResources(this.label1_power, "label1_power");
            this.label1_power.Name = "label1_power";
            // 
            // label_baifenhao8
            // 
            resources.ApplyResources(this.label_baifenhao8, "label_baifenhao8");
            this.label_baifenhao8.Name = "label_baifenhao8";
            // 
            // numericUpDown_time_ctr_P7
            // 
            this.numericUpDown_time_ctr_P7.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.numericUpDown_time_ctr_P7, "numericUpDown_time_ctr_P7");
            this.numericUpDown_time_ctr_P7.Name = "numericUpDown_time_ctr_P7";
            this.numericUpDown_time_ctr_P7.ValueChanged += new System.EventHandler(this.draw_chart);
            // 
            // label_baifenhao7
            // 
            resources.ApplyResources(this.label_baifenhao7, "label_baifenhao7");
            this.label_baifenhao7.Name = "label_baifenhao7";
            // 
            // numericUpDown_time_ctr_P6
            // 
            this.numericUpDown_time_ctr_P6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.numericUpDown_time_ctr_P6, "numericUpDown_time_ctr_P6");
            this.numericUpDown_time_ctr_P6.Name = "numericUpDown_time_ctr_P6";
            this.numericUpDown_time_ctr_P6.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_time_ctr_P6.ValueChanged += new System.EventHandler(this.draw_chart);
            // 
            // lb_midnight
            // 
            resources.ApplyResources(this.lb_midnight, "lb_midnight");
            this.lb_midnight.Name = "lb_midnight";
            // 
            // label_baifenhao6
            // 
            resources.ApplyResources(this.label_baifenhao6, "label_baifenhao6");
            this.label_baifenhao6.Name = "label_baifenhao6";
            // 
            // numericUpDown_time_ctr_P5
            // 
            this.numericUpDown_time_ctr_P5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.numericUpDown_time_ctr_P5, "numericUpDown_time_ctr_P5");
            this.numericUpDown_time_ctr_P5.Name = "numericUpDown_time_ctr_P5";
            this.numericUpDown_time_ctr_P5.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_time_ctr_P5.ValueChanged += new System.EventHandler(this.draw_chart);
            // 
            // label_baifenhao5
            // 
            resources.ApplyResources(this.label_baifenhao5, "label_baifenhao5");
            this.label_baifenhao5.Name = "label_baifenhao5";
            // 
            // numericUpDown_time_ctr_P4
            // 
            this.numericUpDown_time_ctr_P4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.numericUpDown_time_ctr_P4, "numericUpDown_time_ctr_P4");
            this.numericUpDown_time_ctr_P4.Name = "numericUpDown_time_ctr_P4";
            this.numericUpDown_time_ctr_P4.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_time_ctr_P4.ValueChanged += new System.EventHandler(this.draw_chart);
            // 
            // label_baifenhao4
            // 
            resources.ApplyResources(this.label_baifenhao4, "label_baifenhao4");
            this.label_baifenhao4.Name = "label_baifenhao4";
            // 
            // numericUpDown_time_ctr_P3
            // 
            this.numericUpDown_time_ctr_P3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.numericUpDown_time_ctr_P3, "numericUpDown_time_ctr_P3");
            this.numericUpDown_time_ctr_P3.Name = "numericUpDown_time_ctr_P3";
            this.numericUpDown_time_ctr_P3.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_time_ctr_P3.ValueChanged += new System.EventHandler(this.draw_chart);
            // 
            // label_baifenhao3
            // 
            resources.ApplyResources(this.label_baifenhao3, "label_baifenhao3");
            this.label_baifenhao3.Name = "label_baifenhao3";
            // 
            // numericUpDown_time_ctr_P2
            // 
            this.numericUpDown_time_ctr_P2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.numericUpDown_time_ctr_P2, "numericUpDown_time_ctr_P2");
            this.numericUpDown_time_ctr_P2.Name = "numericUpDown_time_ctr_P2";
            this.numericUpDown_time_ctr_P2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_time_ctr_P2.ValueChanged += new System.EventHandler(this.draw_chart);
            // 
            // label_baifenhao2
            // 
            resources.ApplyResources(this.label_baifenhao2, "label_baifenhao2");
            this.label_baifenhao2.Name = "label_baifenhao2";
            // 
            // numericUpDown_time_ctr_P1
            // 
            this.numericUpDown_time_ctr_P1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.numericUpDown_time_ctr_P1, "numericUpDown_time_ctr_P1");
            this.numericUpDown_time_ctr_P1.Name = "numericUpDown_time_ctr_P1";
            this.numericUpDown_time_ctr_P1.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_time_ctr_P1.ValueChanged += new System.EventHandler(this.draw_chart);
            // 
            // tp_switch
            // 
            this.tp_switch.Controls.Add(this.gb_Switch);
            resources.ApplyResources(this.tp_switch, "tp_switch");
            this.tp_switch.Name = "tp_switch";
            this.tp_switch.UseVisualStyleBackColor = true;
            // 
            // gb_Switch
            // 
            this.gb_Switch.Controls.Add(this.lb_switchOut5);
            this.gb_Switch.Controls.Add(this.label21);
            this.gb_Switch.Controls.Add(this.nud_switchout5);
            this.gb_Switch.Controls.Add(this.lb_switch5);
            this.gb_Switch.Controls.Add(this.lb_light_delay);
            this.gb_Switch.Controls.Add(this.label20);
            this.gb_Switch.Controls.Add(this.label19);
            this.gb_Switch.Controls.Add(this.label16);
            this.gb_Switch.Controls.Add(this.lb_light_on);
            this.gb_Switch.Controls.Add(this.lb_light_off);
            this.gb_Switch.Controls.Add(this.nud_lightdelay);
            this.gb_Switch.Controls.Add(this.nud_lighton);
            this.gb_Switch.Controls.Add(this.nud_lightoff);
            this.gb_Switch.Controls.Add(this.cb_enable_light);
            this.gb_Switch.Controls.Add(this.lb_switchOut4);
            this.gb_Switch.Controls.Add(this.label5);
            this.gb_Switch.Controls.Add(this.nud_switchout4);
            this.gb_Switch.Controls.Add(this.lb_switch4);
            this.gb_Switch.Controls.Add(this.lb_switchOut3);
            this.gb_Switch.Controls.Add(this.lb_switchOut2);
            this.gb_Switch.Controls.Add(this.lb_switchOut1);
            this.gb_Switch.Controls.Add(this.label166);
            this.gb_Switch.Controls.Add(this.label165);
            this.gb_Switch.Controls.Add(this.label164);
            this.gb_Switch.Controls.Add(this.lb_switch3);
            this.gb_Switch.Controls.Add(this.lb_switch2);
            this.gb_Switch.Controls.Add(this.lb_switch1);
            this.gb_Switch.Controls.Add(this.nud_switchout3);
            this.gb_Switch.Controls.Add(this.nud_switchout2);
            this.gb_Switch.Controls.Add(this.bt_readswitch);
            this.gb_Switch.Controls.Add(this.bt_setswitch);
            this.gb_Switch.Controls.Add(this.nud_switchout1);
            this.gb_Switch.Controls.Add(this.cb_enable_switch);
            resources.ApplyResources(this.gb_Switch, "gb_Switch");
            this.gb_Switch.Name = "gb_Switch";
            this.gb_Switch.TabStop = false;
            // 
            // lb_switchOut5
            // 
            resources.ApplyResources(this.lb_switchOut5, "lb_switchOut5");
            this.lb_switchOut5.Name = "lb_switchOut5";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // nud_switchout5
            // 
            resources.ApplyResources(this.nud_switchout5, "nud_switchout5");
            this.nud_switchout5.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_switchout5.Name = "nud_switchout5";
            this.nud_switchout5.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nud_switchout5.ValueChanged += new System.EventHandler(this.nud_switchout5_ValueChanged);
            // 
            // lb_switch5
            // 
            resources.ApplyResources(this.lb_switch5, "lb_switch5");
            this.lb_switch5.Name = "lb_switch5";
            // 
            // lb_light_delay
            // 
            resources.ApplyResources(this.lb_light_delay, "lb_light_delay");
            this.lb_light_delay.Name = "lb_light_delay";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // lb_light_on
            // 
            resources.ApplyResources(this.lb_light_on, "lb_light_on");
            this.lb_light_on.Name = "lb_light_on";
            // 
            // lb_light_off
            // 
            resources.ApplyResources(this.lb_light_off, "lb_light_off");
            this.lb_light_off.Name = "lb_light_off";
            // 
            // nud_lightdelay
            // 
            resources.ApplyResources(this.nud_lightdelay, "nud_lightdelay");
            this.nud_lightdelay.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nud_lightdelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_lightdelay.Name = "nud_lightdelay";
            this.nud_lightdelay.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nud_lighton
            // 
            resources.ApplyResources(this.nud_lighton, "nud_lighton");
            this.nud_lighton.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nud_lighton.Name = "nud_lighton";
            this.nud_lighton.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // nud_lightoff
            // 
            resources.ApplyResources(this.nud_lightoff, "nud_lightoff");
            this.nud_lightoff.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nud_lightoff.Name = "nud_lightoff";
            this.nud_lightoff.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // cb_enable_light
            // 
            resources.ApplyResources(this.cb_enable_light, "cb_enable_light");
            this.cb_enable_light.Name = "cb_enable_light";
            this.cb_enable_light.UseVisualStyleBackColor = true;
            // 
            // lb_switchOut4
            // 
            resources.ApplyResources(this.lb_switchOut4, "lb_switchOut4");
            this.lb_switchOut4.Name = "lb_switchOut4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nud_switchout4
            // 
            resources.ApplyResources(this.nud_switchout4, "nud_switchout4");
            this.nud_switchout4.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_switchout4.Name = "nud_switchout4";
            this.nud_switchout4.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_switchout4.ValueChanged += new System.EventHandler(this.nud_switchout4_ValueChanged);
            // 
            // lb_switch4
            // 
            resources.ApplyResources(this.lb_switch4, "lb_switch4");
            this.lb_switch4.Name = "lb_switch4";
            // 
            // lb_switchOut3
            // 
            resources.ApplyResources(this.lb_switchOut3, "lb_switchOut3");
            this.lb_switchOut3.Name = "lb_switchOut3";
            // 
            // lb_switchOut2
            // 
            resources.ApplyResources(this.lb_switchOut2, "lb_switchOut2");
            this.lb_switchOut2.Name = "lb_switchOut2";
            // 
            // lb_switchOut1
            // 
            resources.ApplyResources(this.lb_switchOut1, "lb_switchOut1");
            this.lb_switchOut1.Name = "lb_switchOut1";
            // 
            // label166
            // 
            resources.ApplyResources(this.label166, "label166");
            this.label166.Name = "label166";
            // 
            // label165
            // 
            resources.ApplyResources(this.label165, "label165");
            this.label165.Name = "label165";
            // 
            // label164
            // 
            resources.ApplyResources(this.label164, "label164");
            this.label164.Name = "label164";
            // 
            // lb_switch3
            // 
            resources.ApplyResources(this.lb_switch3, "lb_switch3");
            this.lb_switch3.Name = "lb_switch3";
            // 
            // lb_switch2
            // 
            resources.ApplyResources(this.lb_switch2, "lb_switch2");
            this.lb_switch2.Name = "lb_switch2";
            // 
            // lb_switch1
            // 
            resources.ApplyResources(this.lb_switch1, "lb_switch1");
            this.lb_switch1.Name = "lb_switch1";
            // 
            // nud_switchout3
            // 
            resources.ApplyResources(this.nud_switchout3, "nud_switchout3");
            this.nud_switchout3.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_switchout3.Name = "nud_switchout3";
            this.nud_switchout3.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nud_switchout3.ValueChanged += new System.EventHandler(this.nud_switchout3_ValueChanged);
            // 
            // nud_switchout2
            // 
            resources.ApplyResources(this.nud_switchout2, "nud_switchout2");
            this.nud_switchout2.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_switchout2.Name = "nud_switchout2";
            this.nud_switchout2.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.nud_switchout2.ValueChanged += new System.EventHandler(this.nud_switchout2_ValueChanged);
            // 
            // bt_readswitch
            // 
            resources.ApplyResources(this.bt_readswitch, "bt_readswitch");
            this.bt_readswitch.Name = "bt_readswitch";
            this.bt_readswitch.UseVisualStyleBackColor = true;
            this.bt_readswitch.Click += new System.EventHandler(this.bt_readswitch_Click);
            // 
            // bt_setswitch
            // 
            resources.ApplyResources(this.bt_setswitch, "bt_setswitch");
            this.bt_setswitch.Name = "bt_setswitch";
            this.bt_setswitch.UseVisualStyleBackColor = true;
            this.bt_setswitch.Click += new System.EventHandler(this.bt_setswitch_Click);
            // 
            // nud_switchout1
            // 
            resources.ApplyResources(this.nud_switchout1, "nud_switchout1");
            this.nud_switchout1.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_switchout1.Name = "nud_switchout1";
            this.nud_switchout1.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nud_switchout1.ValueChanged += new System.EventHandler(this.nud_switchout1_ValueChanged);
            // 
            // cb_enable_switch
            // 
            resources.ApplyResources(this.cb_enable_switch, "cb_enable_switch");
            this.cb_enable_switch.Name = "cb_enable_switch";
            this.cb_enable_switch.UseVisualStyleBackColor = true;
            this.cb_enable_switch.CheckedChanged += new System.EventHandler(this.cb_enable_switch_CheckedChanged);
            // 
            // tabPage2_3
            // 
            this.tabPage2_3.Controls.Add(this.checkBox_enable_compensate);
            this.tabPage2_3.Controls.Add(this.panel_compensate);
            this.tabPage2_3.Controls.Add(this.button_defaults);
            this.tabPage2_3.Controls.Add(this.button_formation_curve);
            resources.ApplyResources(this.tabPage2_3, "tabPage2_3");
            this.tabPage2_3.Name = "tabPage2_3";
            this.tabPage2_3.UseVisualStyleBackColor = true;
            // 
            // checkBox_enable_compensate
            // 
            resources.ApplyResources(this.checkBox_enable_compensate, "checkBox_enable_compensate");
            this.checkBox_enable_compensate.Name = "checkBox_enable_compensate";
            this.checkBox_enable_compensate.UseVisualStyleBackColor = true;
            // 
            // panel_compensate
            // 
            this.panel_compensate.BackColor = System.Drawing.Color.Transparent;
            this.panel_compensate.Controls.Add(this.chart_GSBC);
            this.panel_compensate.Controls.Add(this.label3);
            this.panel_compensate.Controls.Add(this.label_GSBC_maxP);
            this.panel_compensate.Controls.Add(this.textBox_kH14);
            this.panel_compensate.Controls.Add(this.textBox_kH13);
            this.panel_compensate.Controls.Add(this.textBox_kH12);
            this.panel_compensate.Controls.Add(this.textBox_kH11);
            this.panel_compensate.Controls.Add(this.textBox_kH10);
            this.panel_compensate.Controls.Add(this.textBox_kH9);
            this.panel_compensate.Controls.Add(this.textBox_kH8);
            this.panel_compensate.Controls.Add(this.textBox_kH7);
            this.panel_compensate.Controls.Add(this.textBox_kH6);
            this.panel_compensate.Controls.Add(this.textBox_kH5);
            this.panel_compensate.Controls.Add(this.textBox_kH4);
            this.panel_compensate.Controls.Add(this.textBox_kH3);
            this.panel_compensate.Controls.Add(this.textBox_kH2);
            this.panel_compensate.Controls.Add(this.textBox_kH1);
            this.panel_compensate.Controls.Add(this.textBox_IP14);
            this.panel_compensate.Controls.Add(this.textBox_IP13);
            this.panel_compensate.Controls.Add(this.textBox_IP12);
            this.panel_compensate.Controls.Add(this.textBox_IP11);
            this.panel_compensate.Controls.Add(this.textBox_IP10);
            this.panel_compensate.Controls.Add(this.textBox_IP9);
            this.panel_compensate.Controls.Add(this.textBox_IP8);
            this.panel_compensate.Controls.Add(this.textBox_IP7);
            this.panel_compensate.Controls.Add(this.textBox_IP6);
            this.panel_compensate.Controls.Add(this.textBox_IP5);
            this.panel_compensate.Controls.Add(this.textBox_IP4);
            this.panel_compensate.Controls.Add(this.textBox_IP3);
            this.panel_compensate.Controls.Add(this.textBox_IP2);
            this.panel_compensate.Controls.Add(this.textBox_IP1);
            this.panel_compensate.Controls.Add(this.label_current_pesent);
            this.panel_compensate.Controls.Add(this.label_time_kH);
            resources.ApplyResources(this.panel_compensate, "panel_compensate");
            this.panel_compensate.Name = "panel_compensate";
            this.panel_compensate.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_compensate_Paint);
            // 
            // chart_GSBC
            // 
            this.chart_GSBC.BackColor = System.Drawing.Color.Transparent;
            this.chart_GSBC.BorderlineColor = System.Drawing.Color.Transparent;
            this.chart_GSBC.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea13.AxisX.IsLabelAutoFit = false;
            chartArea13.AxisX.LabelStyle.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea13.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
            chartArea13.AxisX.Minimum = 0D;
            chartArea13.AxisX.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.Straight;
            chartArea13.AxisX.Title = "Lamp Operating Time(kh)";
            chartArea13.AxisX.TitleFont = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea13.AxisY.Crossing = double.MinValue;
            chartArea13.AxisY.InterlacedColor = System.Drawing.Color.White;
            chartArea13.AxisY.IsLabelAutoFit = false;
            chartArea13.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea13.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
            chartArea13.AxisY.Maximum = 100D;
            chartArea13.AxisY.Minimum = 0D;
            chartArea13.AxisY.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.None;
            chartArea13.AxisY.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea13.AxisY.ScrollBar.Size = 10D;
            chartArea13.AxisY.StripLines.Add(stripLine7);
            chartArea13.AxisY.Title = "Output Level(%)";
            chartArea13.AxisY.TitleFont = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea13.BackColor = System.Drawing.Color.White;
            chartArea13.BorderColor = System.Drawing.Color.DarkGreen;
            chartArea13.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
            chartArea13.Name = "ChartArea1";
            this.chart_GSBC.ChartAreas.Add(chartArea13);
            legend13.Name = "Legend1";
            this.chart_GSBC.Legends.Add(legend13);
            resources.ApplyResources(this.chart_GSBC, "chart_GSBC");
            this.chart_GSBC.Name = "chart_GSBC";
            this.chart_GSBC.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Excel;
            series29.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            series29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series29.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            series29.ChartArea = "ChartArea1";
            series29.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series29.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series29.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series29.IsVisibleInLegend = false;
            series29.LabelToolTip = "#VAL{P0}";
            series29.Legend = "Legend1";
            series29.LegendText = "Lamp operating Time(kh)";
            series29.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            series29.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series29.Name = "CLO";
            series29.ShadowColor = System.Drawing.Color.White;
            series29.ShadowOffset = 2;
            series29.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series29.YValuesPerPoint = 2;
            this.chart_GSBC.Series.Add(series29);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label_GSBC_maxP
            // 
            resources.ApplyResources(this.label_GSBC_maxP, "label_GSBC_maxP");
            this.label_GSBC_maxP.ForeColor = System.Drawing.Color.Black;
            this.label_GSBC_maxP.Name = "label_GSBC_maxP";
            // 
            // textBox_kH14
            // 
            resources.ApplyResources(this.textBox_kH14, "textBox_kH14");
            this.textBox_kH14.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH14.Name = "textBox_kH14";
            this.textBox_kH14.TextChanged += new System.EventHandler(this.textBox_kH14_TextChanged_1);
            // 
            // textBox_kH13
            // 
            resources.ApplyResources(this.textBox_kH13, "textBox_kH13");
            this.textBox_kH13.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH13.Name = "textBox_kH13";
            this.textBox_kH13.TextChanged += new System.EventHandler(this.textBox_kH13_TextChanged_1);
            // 
            // textBox_kH12
            // 
            resources.ApplyResources(this.textBox_kH12, "textBox_kH12");
            this.textBox_kH12.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH12.Name = "textBox_kH12";
            this.textBox_kH12.TextChanged += new System.EventHandler(this.textBox_kH12_TextChanged_1);
            // 
            // textBox_kH11
            // 
            resources.ApplyResources(this.textBox_kH11, "textBox_kH11");
            this.textBox_kH11.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH11.Name = "textBox_kH11";
            this.textBox_kH11.TextChanged += new System.EventHandler(this.textBox_kH11_TextChanged_1);
            // 
            // textBox_kH10
            // 
            resources.ApplyResources(this.textBox_kH10, "textBox_kH10");
            this.textBox_kH10.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH10.Name = "textBox_kH10";
            this.textBox_kH10.TextChanged += new System.EventHandler(this.textBox_kH10_TextChanged_1);
            // 
            // textBox_kH9
            // 
            resources.ApplyResources(this.textBox_kH9, "textBox_kH9");
            this.textBox_kH9.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH9.Name = "textBox_kH9";
            this.textBox_kH9.TextChanged += new System.EventHandler(this.textBox_kH9_TextChanged_1);
            // 
            // textBox_kH8
            // 
            resources.ApplyResources(this.textBox_kH8, "textBox_kH8");
            this.textBox_kH8.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH8.Name = "textBox_kH8";
            this.textBox_kH8.TextChanged += new System.EventHandler(this.textBox_kH8_TextChanged_1);
            // 
            // textBox_kH7
            // 
            resources.ApplyResources(this.textBox_kH7, "textBox_kH7");
            this.textBox_kH7.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH7.Name = "textBox_kH7";
            this.textBox_kH7.TextChanged += new System.EventHandler(this.textBox_kH7_TextChanged_1);
            // 
            // textBox_kH6
            // 
            resources.ApplyResources(this.textBox_kH6, "textBox_kH6");
            this.textBox_kH6.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH6.Name = "textBox_kH6";
            this.textBox_kH6.TextChanged += new System.EventHandler(this.textBox_kH6_TextChanged_1);
            // 
            // textBox_kH5
            // 
            resources.ApplyResources(this.textBox_kH5, "textBox_kH5");
            this.textBox_kH5.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH5.Name = "textBox_kH5";
            this.textBox_kH5.TextChanged += new System.EventHandler(this.textBox_kH5_TextChanged_1);
            // 
            // textBox_kH4
            // 
            resources.ApplyResources(this.textBox_kH4, "textBox_kH4");
            this.textBox_kH4.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH4.Name = "textBox_kH4";
            this.textBox_kH4.TextChanged += new System.EventHandler(this.textBox_kH4_TextChanged_1);
            // 
            // textBox_kH3
            // 
            resources.ApplyResources(this.textBox_kH3, "textBox_kH3");
            this.textBox_kH3.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH3.Name = "textBox_kH3";
            this.textBox_kH3.TextChanged += new System.EventHandler(this.textBox_kH3_TextChanged_1);
            // 
            // textBox_kH2
            // 
            resources.ApplyResources(this.textBox_kH2, "textBox_kH2");
            this.textBox_kH2.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH2.Name = "textBox_kH2";
            this.textBox_kH2.TextChanged += new System.EventHandler(this.textBox_kH2_TextChanged_1);
            // 
            // textBox_kH1
            // 
            resources.ApplyResources(this.textBox_kH1, "textBox_kH1");
            this.textBox_kH1.ForeColor = System.Drawing.Color.Black;
            this.textBox_kH1.Name = "textBox_kH1";
            this.textBox_kH1.TextChanged += new System.EventHandler(this.textBox_kH1_TextChanged_1);
            // 
            // textBox_IP14
            // 
            resources.ApplyResources(this.textBox_IP14, "textBox_IP14");
            this.textBox_IP14.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP14.Name = "textBox_IP14";
            this.textBox_IP14.TextChanged += new System.EventHandler(this.textBox_IP14_TextChanged_1);
            // 
            // textBox_IP13
            // 
            resources.ApplyResources(this.textBox_IP13, "textBox_IP13");
            this.textBox_IP13.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP13.Name = "textBox_IP13";
            this.textBox_IP13.TextChanged += new System.EventHandler(this.textBox_IP13_TextChanged_1);
            // 
            // textBox_IP12
            // 
            resources.ApplyResources(this.textBox_IP12, "textBox_IP12");
            this.textBox_IP12.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP12.Name = "textBox_IP12";
            this.textBox_IP12.TextChanged += new System.EventHandler(this.textBox_IP12_TextChanged_1);
            // 
            // textBox_IP11
            // 
            resources.ApplyResources(this.textBox_IP11, "textBox_IP11");
            this.textBox_IP11.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP11.Name = "textBox_IP11";
            this.textBox_IP11.TextChanged += new System.EventHandler(this.textBox_IP11_TextChanged_1);
            // 
            // textBox_IP10
            // 
            resources.ApplyResources(this.textBox_IP10, "textBox_IP10");
            this.textBox_IP10.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP10.Name = "textBox_IP10";
            this.textBox_IP10.TextChanged += new System.EventHandler(this.textBox_IP10_TextChanged_1);
            // 
            // textBox_IP9
            // 
            resources.ApplyResources(this.textBox_IP9, "textBox_IP9");
            this.textBox_IP9.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP9.Name = "textBox_IP9";
            this.textBox_IP9.TextChanged += new System.EventHandler(this.textBox_IP9_TextChanged_1);
            // 
            // textBox_IP8
            // 
            resources.ApplyResources(this.textBox_IP8, "textBox_IP8");
            this.textBox_IP8.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP8.Name = "textBox_IP8";
            this.textBox_IP8.TextChanged += new System.EventHandler(this.textBox_IP8_TextChanged_1);
            // 
            // textBox_IP7
            // 
            resources.ApplyResources(this.textBox_IP7, "textBox_IP7");
            this.textBox_IP7.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP7.Name = "textBox_IP7";
            this.textBox_IP7.TextChanged += new System.EventHandler(this.textBox_IP7_TextChanged_1);
            // 
            // textBox_IP6
            // 
            resources.ApplyResources(this.textBox_IP6, "textBox_IP6");
            this.textBox_IP6.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP6.Name = "textBox_IP6";
            this.textBox_IP6.TextChanged += new System.EventHandler(this.textBox_IP6_TextChanged_1);
            // 
            // textBox_IP5
            // 
            resources.ApplyResources(this.textBox_IP5, "textBox_IP5");
            this.textBox_IP5.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP5.Name = "textBox_IP5";
            this.textBox_IP5.TextChanged += new System.EventHandler(this.textBox_IP5_TextChanged_1);
            // 
            // textBox_IP4
            // 
            resources.ApplyResources(this.textBox_IP4, "textBox_IP4");
            this.textBox_IP4.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP4.Name = "textBox_IP4";
            this.textBox_IP4.TextChanged += new System.EventHandler(this.textBox_IP4_TextChanged_1);
            // 
            // textBox_IP3
            // 
            resources.ApplyResources(this.textBox_IP3, "textBox_IP3");
            this.textBox_IP3.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP3.Name = "textBox_IP3";
            this.textBox_IP3.TextChanged += new System.EventHandler(this.textBox_IP3_TextChanged_1);
            // 
            // textBox_IP2
            // 
            resources.ApplyResources(this.textBox_IP2, "textBox_IP2");
            this.textBox_IP2.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP2.Name = "textBox_IP2";
            this.textBox_IP2.TextChanged += new System.EventHandler(this.textBox_IP2_TextChanged_1);
            // 
            // textBox_IP1
            // 
            resources.ApplyResources(this.textBox_IP1, "textBox_IP1");
            this.textBox_IP1.ForeColor = System.Drawing.Color.Black;
            this.textBox_IP1.Name = "textBox_IP1";
            this.textBox_IP1.TextChanged += new System.EventHandler(this.textBox_IP1_TextChanged_1);
            // 
            // label_current_pesent
            // 
            resources.ApplyResources(this.label_current_pesent, "label_current_pesent");
            this.label_current_pesent.Name = "label_current_pesent";
            // 
            // label_time_kH
            // 
            resources.ApplyResources(this.label_time_kH, "label_time_kH");
            this.label_time_kH.Name = "label_time_kH";
            // 
            // button_defaults
            // 
            this.button_defaults.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_defaults, "button_defaults");
            this.button_defaults.Name = "button_defaults";
            this.button_defaults.UseVisualStyleBackColor = false;
            this.button_defaults.Click += new System.EventHandler(this.button_defaults_Click_1);
            // 
            // button_formation_curve
            // 
            this.button_formation_curve.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_formation_curve, "button_formation_curve");
            this.button_formation_curve.Name = "button_formation_curve";
            this.button_formation_curve.UseVisualStyleBackColor = false;
            this.button_formation_curve.Click += new System.EventHandler(this.button_formation_curve_Click_1);
            // 
            // tp_adjustI
            // 
            this.tp_adjustI.Controls.Add(this.gp_adjustiok);
            this.tp_adjustI.Controls.Add(this.gp_adjustPWM);
            resources.ApplyResources(this.tp_adjustI, "tp_adjustI");
            this.tp_adjustI.Name = "tp_adjustI";
            this.tp_adjustI.UseVisualStyleBackColor = true;
            // 
            // gp_adjustiok
            // 
            this.gp_adjustiok.Controls.Add(this.label25);
            this.gp_adjustiok.Controls.Add(this.tb_thousand_ratio);
            this.gp_adjustiok.Controls.Add(this.lb_pwm_1000);
            this.gp_adjustiok.Controls.Add(this.bt_read_adjustcurrent);
            this.gp_adjustiok.Controls.Add(this.bt_adjustcurrent);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk1);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk2);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk3);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk4);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk5);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk6);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk7);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk8);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk9);
            this.gp_adjustiok.Controls.Add(this.tb_adjustIk10);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok1);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok2);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok3);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok4);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok5);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok6);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok7);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok8);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok9);
            this.gp_adjustiok.Controls.Add(this.bt_adjustiok10);
            resources.ApplyResources(this.gp_adjustiok, "gp_adjustiok");
            this.gp_adjustiok.Name = "gp_adjustiok";
            this.gp_adjustiok.TabStop = false;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // tb_thousand_ratio
            // 
            resources.ApplyResources(this.tb_thousand_ratio, "tb_thousand_ratio");
            this.tb_thousand_ratio.Name = "tb_thousand_ratio";
            this.tb_thousand_ratio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_thousand_ratio_KeyDown);
            // 
            // lb_pwm_1000
            // 
            resources.ApplyResources(this.lb_pwm_1000, "lb_pwm_1000");
            this.lb_pwm_1000.Name = "lb_pwm_1000";
            // 
            // bt_read_adjustcurrent
            // 
            resources.ApplyResources(this.bt_read_adjustcurrent, "bt_read_adjustcurrent");
            this.bt_read_adjustcurrent.Name = "bt_read_adjustcurrent";
            this.bt_read_adjustcurrent.UseVisualStyleBackColor = true;
            this.bt_read_adjustcurrent.Click += new System.EventHandler(this.bt_read_adjustcurrent_Click);
            // 
            // bt_adjustcurrent
            // 
            resources.ApplyResources(this.bt_adjustcurrent, "bt_adjustcurrent");
            this.bt_adjustcurrent.Name = "bt_adjustcurrent";
            this.bt_adjustcurrent.UseVisualStyleBackColor = true;
            this.bt_adjustcurrent.Click += new System.EventHandler(this.bt_adjustcurrent_Click);
            // 
            // tb_adjustIk1
            // 
            resources.ApplyResources(this.tb_adjustIk1, "tb_adjustIk1");
            this.tb_adjustIk1.Name = "tb_adjustIk1";
            this.tb_adjustIk1.ReadOnly = true;
            // 
            // tb_adjustIk2
            // 
            resources.ApplyResources(this.tb_adjustIk2, "tb_adjustIk2");
            this.tb_adjustIk2.Name = "tb_adjustIk2";
            this.tb_adjustIk2.ReadOnly = true;
            // 
            // tb_adjustIk3
            // 
            resources.ApplyResources(this.tb_adjustIk3, "tb_adjustIk3");
            this.tb_adjustIk3.Name = "tb_adjustIk3";
            this.tb_adjustIk3.ReadOnly = true;
            // 
            // tb_adjustIk4
            // 
            resources.ApplyResources(this.tb_adjustIk4, "tb_adjustIk4");
            this.tb_adjustIk4.Name = "tb_adjustIk4";
            this.tb_adjustIk4.ReadOnly = true;
            // 
            // tb_adjustIk5
            // 
            resources.ApplyResources(this.tb_adjustIk5, "tb_adjustIk5");
            this.tb_adjustIk5.Name = "tb_adjustIk5";
            this.tb_adjustIk5.ReadOnly = true;
            // 
            // tb_adjustIk6
            // 
            resources.ApplyResources(this.tb_adjustIk6, "tb_adjustIk6");
            this.tb_adjustIk6.Name = "tb_adjustIk6";
            this.tb_adjustIk6.ReadOnly = true;
            // 
            // tb_adjustIk7
            // 
            resources.ApplyResources(this.tb_adjustIk7, "tb_adjustIk7");
            this.tb_adjustIk7.Name = "tb_adjustIk7";
            this.tb_adjustIk7.ReadOnly = true;
            // 
            // tb_adjustIk8
            // 
            resources.ApplyResources(this.tb_adjustIk8, "tb_adjustIk8");
            this.tb_adjustIk8.Name = "tb_adjustIk8";
            this.tb_adjustIk8.ReadOnly = true;
            // 
            // tb_adjustIk9
            // 
            resources.ApplyResources(this.tb_adjustIk9, "tb_adjustIk9");
            this.tb_adjustIk9.Name = "tb_adjustIk9";
            this.tb_adjustIk9.ReadOnly = true;
            // 
            // tb_adjustIk10
            // 
            resources.ApplyResources(this.tb_adjustIk10, "tb_adjustIk10");
            this.tb_adjustIk10.Name = "tb_adjustIk10";
            this.tb_adjustIk10.ReadOnly = true;
            // 
            // bt_adjustiok1
            // 
            this.bt_adjustiok1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok1, "bt_adjustiok1");
            this.bt_adjustiok1.Name = "bt_adjustiok1";
            this.bt_adjustiok1.UseVisualStyleBackColor = true;
            this.bt_adjustiok1.Click += new System.EventHandler(this.bt_adjustiok1_Click);
            // 
            // bt_adjustiok2
            // 
            this.bt_adjustiok2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok2, "bt_adjustiok2");
            this.bt_adjustiok2.Name = "bt_adjustiok2";
            this.bt_adjustiok2.UseVisualStyleBackColor = true;
            this.bt_adjustiok2.Click += new System.EventHandler(this.bt_adjustiok2_Click);
            // 
            // bt_adjustiok3
            // 
            this.bt_adjustiok3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok3, "bt_adjustiok3");
            this.bt_adjustiok3.Name = "bt_adjustiok3";
            this.bt_adjustiok3.UseVisualStyleBackColor = true;
            this.bt_adjustiok3.Click += new System.EventHandler(this.bt_adjustiok3_Click);
            // 
            // bt_adjustiok4
            // 
            this.bt_adjustiok4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok4, "bt_adjustiok4");
            this.bt_adjustiok4.Name = "bt_adjustiok4";
            this.bt_adjustiok4.UseVisualStyleBackColor = true;
            this.bt_adjustiok4.Click += new System.EventHandler(this.bt_adjustiok4_Click);
            // 
            // bt_adjustiok5
            // 
            this.bt_adjustiok5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok5, "bt_adjustiok5");
            this.bt_adjustiok5.Name = "bt_adjustiok5";
            this.bt_adjustiok5.UseVisualStyleBackColor = true;
            this.bt_adjustiok5.Click += new System.EventHandler(this.bt_adjustiok5_Click);
            // 
            // bt_adjustiok6
            // 
            this.bt_adjustiok6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok6, "bt_adjustiok6");
            this.bt_adjustiok6.Name = "bt_adjustiok6";
            this.bt_adjustiok6.UseVisualStyleBackColor = true;
            this.bt_adjustiok6.Click += new System.EventHandler(this.bt_adjustiok6_Click);
            // 
            // bt_adjustiok7
            // 
            this.bt_adjustiok7.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok7, "bt_adjustiok7");
            this.bt_adjustiok7.Name = "bt_adjustiok7";
            this.bt_adjustiok7.UseVisualStyleBackColor = true;
            this.bt_adjustiok7.Click += new System.EventHandler(this.bt_adjustiok7_Click);
            // 
            // bt_adjustiok8
            // 
            this.bt_adjustiok8.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok8, "bt_adjustiok8");
            this.bt_adjustiok8.Name = "bt_adjustiok8";
            this.bt_adjustiok8.UseVisualStyleBackColor = true;
            this.bt_adjustiok8.Click += new System.EventHandler(this.bt_adjustiok8_Click);
            // 
            // bt_adjustiok9
            // 
            this.bt_adjustiok9.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok9, "bt_adjustiok9");
            this.bt_adjustiok9.Name = "bt_adjustiok9";
            this.bt_adjustiok9.UseVisualStyleBackColor = true;
            this.bt_adjustiok9.Click += new System.EventHandler(this.bt_adjustiok9_Click);
            // 
            // bt_adjustiok10
            // 
            this.bt_adjustiok10.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustiok10, "bt_adjustiok10");
            this.bt_adjustiok10.Name = "bt_adjustiok10";
            this.bt_adjustiok10.UseVisualStyleBackColor = true;
            this.bt_adjustiok10.Click += new System.EventHandler(this.bt_adjustiok10_Click);
            // 
            // gp_adjustPWM
            // 
            this.gp_adjustPWM.Controls.Add(this.bt_readpwm);
            this.gp_adjustPWM.Controls.Add(this.bt_setpwm);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset1);
            this.gp_adjustPWM.Controls.Add(this.bt_calcualatepwm);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm1);
            this.gp_adjustPWM.Controls.Add(this.tb_outI11);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm2);
            this.gp_adjustPWM.Controls.Add(this.tb_outI10);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm3);
            this.gp_adjustPWM.Controls.Add(this.tb_outI9);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm4);
            this.gp_adjustPWM.Controls.Add(this.tb_outI8);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm5);
            this.gp_adjustPWM.Controls.Add(this.tb_outI7);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm6);
            this.gp_adjustPWM.Controls.Add(this.tb_outI6);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm7);
            this.gp_adjustPWM.Controls.Add(this.tb_outI5);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm8);
            this.gp_adjustPWM.Controls.Add(this.tb_outI4);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm9);
            this.gp_adjustPWM.Controls.Add(this.tb_outI3);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm10);
            this.gp_adjustPWM.Controls.Add(this.tb_outI2);
            this.gp_adjustPWM.Controls.Add(this.tb_pwm11);
            this.gp_adjustPWM.Controls.Add(this.tb_outI1);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset2);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset11);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset3);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset10);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset4);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset9);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset5);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset8);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset6);
            this.gp_adjustPWM.Controls.Add(this.tb_Iset7);
            resources.ApplyResources(this.gp_adjustPWM, "gp_adjustPWM");
            this.gp_adjustPWM.Name = "gp_adjustPWM";
            this.gp_adjustPWM.TabStop = false;
            // 
            // bt_readpwm
            // 
            resources.ApplyResources(this.bt_readpwm, "bt_readpwm");
            this.bt_readpwm.Name = "bt_readpwm";
            this.bt_readpwm.UseVisualStyleBackColor = true;
            this.bt_readpwm.Click += new System.EventHandler(this.bt_readpwm_Click);
            // 
            // bt_setpwm
            // 
            resources.ApplyResources(this.bt_setpwm, "bt_setpwm");
            this.bt_setpwm.Name = "bt_setpwm";
            this.bt_setpwm.UseVisualStyleBackColor = true;
            this.bt_setpwm.Click += new System.EventHandler(this.bt_setpwm_Click);
            // 
            // tb_Iset1
            // 
            resources.ApplyResources(this.tb_Iset1, "tb_Iset1");
            this.tb_Iset1.Name = "tb_Iset1";
            // 
            // bt_calcualatepwm
            // 
            resources.ApplyResources(this.bt_calcualatepwm, "bt_calcualatepwm");
            this.bt_calcualatepwm.Name = "bt_calcualatepwm";
            this.bt_calcualatepwm.UseVisualStyleBackColor = true;
            this.bt_calcualatepwm.Click += new System.EventHandler(this.bt_calcualatepwm_Click);
            // 
            // tb_pwm1
            // 
            resources.ApplyResources(this.tb_pwm1, "tb_pwm1");
            this.tb_pwm1.Name = "tb_pwm1";
            // 
            // tb_outI11
            // 
            resources.ApplyResources(this.tb_outI11, "tb_outI11");
            this.tb_outI11.Name = "tb_outI11";
            // 
            // tb_pwm2
            // 
            resources.ApplyResources(this.tb_pwm2, "tb_pwm2");
            this.tb_pwm2.Name = "tb_pwm2";
            // 
            // tb_outI10
            // 
            resources.ApplyResources(this.tb_outI10, "tb_outI10");
            this.tb_outI10.Name = "tb_outI10";
            // 
            // tb_pwm3
            // 
            resources.ApplyResources(this.tb_pwm3, "tb_pwm3");
            this.tb_pwm3.Name = "tb_pwm3";
            // 
            // tb_outI9
            // 
            resources.ApplyResources(this.tb_outI9, "tb_outI9");
            this.tb_outI9.Name = "tb_outI9";
            // 
            // tb_pwm4
            // 
            resources.ApplyResources(this.tb_pwm4, "tb_pwm4");
            this.tb_pwm4.Name = "tb_pwm4";
            // 
            // tb_outI8
            // 
            resources.ApplyResources(this.tb_outI8, "tb_outI8");
            this.tb_outI8.Name = "tb_outI8";
            // 
            // tb_pwm5
            // 
            resources.ApplyResources(this.tb_pwm5, "tb_pwm5");
            this.tb_pwm5.Name = "tb_pwm5";
            // 
            // tb_outI7
            // 
            resources.ApplyResources(this.tb_outI7, "tb_outI7");
            this.tb_outI7.Name = "tb_outI7";
            // 
            // tb_pwm6
            // 
            resources.ApplyResources(this.tb_pwm6, "tb_pwm6");
            this.tb_pwm6.Name = "tb_pwm6";
            // 
            // tb_outI6
            // 
            resources.ApplyResources(this.tb_outI6, "tb_outI6");
            this.tb_outI6.Name = "tb_outI6";
            // 
            // tb_pwm7
            // 
            resources.ApplyResources(this.tb_pwm7, "tb_pwm7");
            this.tb_pwm7.Name = "tb_pwm7";
            // 
            // tb_outI5
            // 
            resources.ApplyResources(this.tb_outI5, "tb_outI5");
            this.tb_outI5.Name = "tb_outI5";
            // 
            // tb_pwm8
            // 
            resources.ApplyResources(this.tb_pwm8, "tb_pwm8");
            this.tb_pwm8.Name = "tb_pwm8";
            // 
            // tb_outI4
            // 
            resources.ApplyResources(this.tb_outI4, "tb_outI4");
            this.tb_outI4.Name = "tb_outI4";
            // 
            // tb_pwm9
            // 
            resources.ApplyResources(this.tb_pwm9, "tb_pwm9");
            this.tb_pwm9.Name = "tb_pwm9";
            // 
            // tb_outI3
            // 
            resources.ApplyResources(this.tb_outI3, "tb_outI3");
            this.tb_outI3.Name = "tb_outI3";
            // 
            // tb_pwm10
            // 
            resources.ApplyResources(this.tb_pwm10, "tb_pwm10");
            this.tb_pwm10.Name = "tb_pwm10";
            // 
            // tb_outI2
            // 
            resources.ApplyResources(this.tb_outI2, "tb_outI2");
            this.tb_outI2.Name = "tb_outI2";
            // 
            // tb_pwm11
            // 
            resources.ApplyResources(this.tb_pwm11, "tb_pwm11");
            this.tb_pwm11.Name = "tb_pwm11";
            // 
            // tb_outI1
            // 
            resources.ApplyResources(this.tb_outI1, "tb_outI1");
            this.tb_outI1.Name = "tb_outI1";
            // 
            // tb_Iset2
            // 
            resources.ApplyResources(this.tb_Iset2, "tb_Iset2");
            this.tb_Iset2.Name = "tb_Iset2";
            // 
            // tb_Iset11
            // 
            resources.ApplyResources(this.tb_Iset11, "tb_Iset11");
            this.tb_Iset11.Name = "tb_Iset11";
            // 
            // tb_Iset3
            // 
            resources.ApplyResources(this.tb_Iset3, "tb_Iset3");
            this.tb_Iset3.Name = "tb_Iset3";
            // 
            // tb_Iset10
            // 
            resources.ApplyResources(this.tb_Iset10, "tb_Iset10");
            this.tb_Iset10.Name = "tb_Iset10";
            // 
            // tb_Iset4
            // 
            resources.ApplyResources(this.tb_Iset4, "tb_Iset4");
            this.tb_Iset4.Name = "tb_Iset4";
            // 
            // tb_Iset9
            // 
            resources.ApplyResources(this.tb_Iset9, "tb_Iset9");
            this.tb_Iset9.Name = "tb_Iset9";
            // 
            // tb_Iset5
            // 
            resources.ApplyResources(this.tb_Iset5, "tb_Iset5");
            this.tb_Iset5.Name = "tb_Iset5";
            // 
            // tb_Iset8
            // 
            resources.ApplyResources(this.tb_Iset8, "tb_Iset8");
            this.tb_Iset8.Name = "tb_Iset8";
            // 
            // tb_Iset6
            // 
            resources.ApplyResources(this.tb_Iset6, "tb_Iset6");
            this.tb_Iset6.Name = "tb_Iset6";
            // 
            // tb_Iset7
            // 
            resources.ApplyResources(this.tb_Iset7, "tb_Iset7");
            this.tb_Iset7.Name = "tb_Iset7";
            // 
            // tp_adjustU
            // 
            this.tp_adjustU.Controls.Add(this.gp_adjustvolts);
            resources.ApplyResources(this.tp_adjustU, "tp_adjustU");
            this.tp_adjustU.Name = "tp_adjustU";
            this.tp_adjustU.UseVisualStyleBackColor = true;
            // 
            // gp_adjustvolts
            // 
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk1);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk2);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk3);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk4);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk5);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk6);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk7);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk8);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk9);
            this.gp_adjustvolts.Controls.Add(this.tb_adjustUk10);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU1);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU2);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU3);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU4);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU5);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU6);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU7);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU8);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU9);
            this.gp_adjustvolts.Controls.Add(this.bt_adjustU10);
            this.gp_adjustvolts.Controls.Add(this.bt_read_adjustvolt);
            this.gp_adjustvolts.Controls.Add(this.bt_adjust_volt);
            resources.ApplyResources(this.gp_adjustvolts, "gp_adjustvolts");
            this.gp_adjustvolts.Name = "gp_adjustvolts";
            this.gp_adjustvolts.TabStop = false;
            // 
            // tb_adjustUk1
            // 
            resources.ApplyResources(this.tb_adjustUk1, "tb_adjustUk1");
            this.tb_adjustUk1.Name = "tb_adjustUk1";
            this.tb_adjustUk1.ReadOnly = true;
            // 
            // tb_adjustUk2
            // 
            resources.ApplyResources(this.tb_adjustUk2, "tb_adjustUk2");
            this.tb_adjustUk2.Name = "tb_adjustUk2";
            this.tb_adjustUk2.ReadOnly = true;
            // 
            // tb_adjustUk3
            // 
            resources.ApplyResources(this.tb_adjustUk3, "tb_adjustUk3");
            this.tb_adjustUk3.Name = "tb_adjustUk3";
            this.tb_adjustUk3.ReadOnly = true;
            // 
            // tb_adjustUk4
            // 
            resources.ApplyResources(this.tb_adjustUk4, "tb_adjustUk4");
            this.tb_adjustUk4.Name = "tb_adjustUk4";
            this.tb_adjustUk4.ReadOnly = true;
            // 
            // tb_adjustUk5
            // 
            resources.ApplyResources(this.tb_adjustUk5, "tb_adjustUk5");
            this.tb_adjustUk5.Name = "tb_adjustUk5";
            this.tb_adjustUk5.ReadOnly = true;
            // 
            // tb_adjustUk6
            // 
            resources.ApplyResources(this.tb_adjustUk6, "tb_adjustUk6");
            this.tb_adjustUk6.Name = "tb_adjustUk6";
            this.tb_adjustUk6.ReadOnly = true;
            // 
            // tb_adjustUk7
            // 
            resources.ApplyResources(this.tb_adjustUk7, "tb_adjustUk7");
            this.tb_adjustUk7.Name = "tb_adjustUk7";
            this.tb_adjustUk7.ReadOnly = true;
            // 
            // tb_adjustUk8
            // 
            resources.ApplyResources(this.tb_adjustUk8, "tb_adjustUk8");
            this.tb_adjustUk8.Name = "tb_adjustUk8";
            this.tb_adjustUk8.ReadOnly = true;
            // 
            // tb_adjustUk9
            // 
            resources.ApplyResources(this.tb_adjustUk9, "tb_adjustUk9");
            this.tb_adjustUk9.Name = "tb_adjustUk9";
            this.tb_adjustUk9.ReadOnly = true;
            // 
            // tb_adjustUk10
            // 
            resources.ApplyResources(this.tb_adjustUk10, "tb_adjustUk10");
            this.tb_adjustUk10.Name = "tb_adjustUk10";
            this.tb_adjustUk10.ReadOnly = true;
            // 
            // bt_adjustU1
            // 
            this.bt_adjustU1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU1, "bt_adjustU1");
            this.bt_adjustU1.Name = "bt_adjustU1";
            this.bt_adjustU1.UseVisualStyleBackColor = true;
            this.bt_adjustU1.Click += new System.EventHandler(this.bt_adjustU1_Click);
            // 
            // bt_adjustU2
            // 
            this.bt_adjustU2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU2, "bt_adjustU2");
            this.bt_adjustU2.Name = "bt_adjustU2";
            this.bt_adjustU2.UseVisualStyleBackColor = true;
            this.bt_adjustU2.Click += new System.EventHandler(this.bt_adjustU2_Click);
            // 
            // bt_adjustU3
            // 
            this.bt_adjustU3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU3, "bt_adjustU3");
            this.bt_adjustU3.Name = "bt_adjustU3";
            this.bt_adjustU3.UseVisualStyleBackColor = true;
            this.bt_adjustU3.Click += new System.EventHandler(this.bt_adjustU3_Click);
            // 
            // bt_adjustU4
            // 
            this.bt_adjustU4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU4, "bt_adjustU4");
            this.bt_adjustU4.Name = "bt_adjustU4";
            this.bt_adjustU4.UseVisualStyleBackColor = true;
            this.bt_adjustU4.Click += new System.EventHandler(this.bt_adjustU4_Click);
            // 
            // bt_adjustU5
            // 
            this.bt_adjustU5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU5, "bt_adjustU5");
            this.bt_adjustU5.Name = "bt_adjustU5";
            this.bt_adjustU5.UseVisualStyleBackColor = true;
            this.bt_adjustU5.Click += new System.EventHandler(this.bt_adjustU5_Click);
            // 
            // bt_adjustU6
            // 
            this.bt_adjustU6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU6, "bt_adjustU6");
            this.bt_adjustU6.Name = "bt_adjustU6";
            this.bt_adjustU6.UseVisualStyleBackColor = true;
            this.bt_adjustU6.Click += new System.EventHandler(this.bt_adjustU6_Click);
            // 
            // bt_adjustU7
            // 
            this.bt_adjustU7.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU7, "bt_adjustU7");
            this.bt_adjustU7.Name = "bt_adjustU7";
            this.bt_adjustU7.UseVisualStyleBackColor = true;
            this.bt_adjustU7.Click += new System.EventHandler(this.bt_adjustU7_Click);
            // 
            // bt_adjustU8
            // 
            this.bt_adjustU8.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU8, "bt_adjustU8");
            this.bt_adjustU8.Name = "bt_adjustU8";
            this.bt_adjustU8.UseVisualStyleBackColor = true;
            this.bt_adjustU8.Click += new System.EventHandler(this.bt_adjustU8_Click);
            // 
            // bt_adjustU9
            // 
            this.bt_adjustU9.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU9, "bt_adjustU9");
            this.bt_adjustU9.Name = "bt_adjustU9";
            this.bt_adjustU9.UseVisualStyleBackColor = true;
            this.bt_adjustU9.Click += new System.EventHandler(this.bt_adjustU9_Click);
            // 
            // bt_adjustU10
            // 
            this.bt_adjustU10.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_adjustU10, "bt_adjustU10");
            this.bt_adjustU10.Name = "bt_adjustU10";
            this.bt_adjustU10.UseVisualStyleBackColor = true;
            this.bt_adjustU10.Click += new System.EventHandler(this.bt_adjustU10_Click);
            // 
            // bt_read_adjustvolt
            // 
            resources.ApplyResources(this.bt_read_adjustvolt, "bt_read_adjustvolt");
            this.bt_read_adjustvolt.Name = "bt_read_adjustvolt";
            this.bt_read_adjustvolt.UseVisualStyleBackColor = true;
            this.bt_read_adjustvolt.Click += new System.EventHandler(this.bt_read_adjustvolt_Click);
            // 
            // bt_adjust_volt
            // 
            resources.ApplyResources(this.bt_adjust_volt, "bt_adjust_volt");
            this.bt_adjust_volt.Name = "bt_adjust_volt";
            this.bt_adjust_volt.UseVisualStyleBackColor = true;
            this.bt_adjust_volt.Click += new System.EventHandler(this.bt_adjust_volt_Click);
            // 
            // tp_adjustDimLine
            // 
            this.tp_adjustDimLine.Controls.Add(this.gp_adjustDimLine);
            resources.ApplyResources(this.tp_adjustDimLine, "tp_adjustDimLine");
            this.tp_adjustDimLine.Name = "tp_adjustDimLine";
            this.tp_adjustDimLine.UseVisualStyleBackColor = true;
            // 
            // gp_adjustDimLine
            // 
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine1);
            this.gp_adjustDimLine.Controls.Add(this.tb_05V);
            this.gp_adjustDimLine.Controls.Add(this.tb_1V);
            this.gp_adjustDimLine.Controls.Add(this.tb_2V);
            this.gp_adjustDimLine.Controls.Add(this.tb_3V);
            this.gp_adjustDimLine.Controls.Add(this.tb_4V);
            this.gp_adjustDimLine.Controls.Add(this.tb_5V);
            this.gp_adjustDimLine.Controls.Add(this.tb_6V);
            this.gp_adjustDimLine.Controls.Add(this.tb_7V);
            this.gp_adjustDimLine.Controls.Add(this.tb_8V);
            this.gp_adjustDimLine.Controls.Add(this.tb_9V);
            this.gp_adjustDimLine.Controls.Add(this.tb_10V);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine2);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine3);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine4);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine5);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine6);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine7);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine8);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine9);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine10);
            this.gp_adjustDimLine.Controls.Add(this.tb_DimLine11);
            this.gp_adjustDimLine.Controls.Add(this.bt_readDimLine);
            this.gp_adjustDimLine.Controls.Add(this.bt_adjustDimLine);
            resources.ApplyResources(this.gp_adjustDimLine, "gp_adjustDimLine");
            this.gp_adjustDimLine.Name = "gp_adjustDimLine";
            this.gp_adjustDimLine.TabStop = false;
            // 
            // tb_DimLine1
            // 
            resources.ApplyResources(this.tb_DimLine1, "tb_DimLine1");
            this.tb_DimLine1.Name = "tb_DimLine1";
            // 
            // tb_05V
            // 
            resources.ApplyResources(this.tb_05V, "tb_05V");
            this.tb_05V.Name = "tb_05V";
            this.tb_05V.ReadOnly = true;
            // 
            // tb_1V
            // 
            resources.ApplyResources(this.tb_1V, "tb_1V");
            this.tb_1V.Name = "tb_1V";
            this.tb_1V.ReadOnly = true;
            // 
            // tb_2V
            // 
            resources.ApplyResources(this.tb_2V, "tb_2V");
            this.tb_2V.Name = "tb_2V";
            this.tb_2V.ReadOnly = true;
            // 
            // tb_3V
            // 
            resources.ApplyResources(this.tb_3V, "tb_3V");
            this.tb_3V.Name = "tb_3V";
            this.tb_3V.ReadOnly = true;
            // 
            // tb_4V
            // 
            resources.ApplyResources(this.tb_4V, "tb_4V");
            this.tb_4V.Name = "tb_4V";
            this.tb_4V.ReadOnly = true;
            // 
            // tb_5V
            // 
            resources.ApplyResources(this.tb_5V, "tb_5V");
            this.tb_5V.Name = "tb_5V";
            this.tb_5V.ReadOnly = true;
            // 
            // tb_6V
            // 
            resources.ApplyResources(this.tb_6V, "tb_6V");
            this.tb_6V.Name = "tb_6V";
            this.tb_6V.ReadOnly = true;
            // 
            // tb_7V
            // 
            resources.ApplyResources(this.tb_7V, "tb_7V");
            this.tb_7V.Name = "tb_7V";
            this.tb_7V.ReadOnly = true;
            // 
            // tb_8V
            // 
            resources.ApplyResources(this.tb_8V, "tb_8V");
            this.tb_8V.Name = "tb_8V";
            this.tb_8V.ReadOnly = true;
            // 
            // tb_9V
            // 
            resources.ApplyResources(this.tb_9V, "tb_9V");
            this.tb_9V.Name = "tb_9V";
            this.tb_9V.ReadOnly = true;
            // 
            // tb_10V
            // 
            resources.ApplyResources(this.tb_10V, "tb_10V");
            this.tb_10V.Name = "tb_10V";
            this.tb_10V.ReadOnly = true;
            // 
            // tb_DimLine2
            // 
            resources.ApplyResources(this.tb_DimLine2, "tb_DimLine2");
            this.tb_DimLine2.Name = "tb_DimLine2";
            // 
            // tb_DimLine3
            // 
            resources.ApplyResources(this.tb_DimLine3, "tb_DimLine3");
            this.tb_DimLine3.Name = "tb_DimLine3";
            // 
            // tb_DimLine4
            // 
            resources.ApplyResources(this.tb_DimLine4, "tb_DimLine4");
            this.tb_DimLine4.Name = "tb_DimLine4";
            // 
            // tb_DimLine5
            // 
            resources.ApplyResources(this.tb_DimLine5, "tb_DimLine5");
            this.tb_DimLine5.Name = "tb_DimLine5";
            // 
            // tb_DimLine6
            // 
            resources.ApplyResources(this.tb_DimLine6, "tb_DimLine6");
            this.tb_DimLine6.Name = "tb_DimLine6";
            // 
            // tb_DimLine7
            // 
            resources.ApplyResources(this.tb_DimLine7, "tb_DimLine7");
            this.tb_DimLine7.Name = "tb_DimLine7";
            // 
            // tb_DimLine8
            // 
            resources.ApplyResources(this.tb_DimLine8, "tb_DimLine8");
            this.tb_DimLine8.Name = "tb_DimLine8";
            // 
            // tb_DimLine9
            // 
            resources.ApplyResources(this.tb_DimLine9, "tb_DimLine9");
            this.tb_DimLine9.Name = "tb_DimLine9";
            // 
            // tb_DimLine10
            // 
            resources.ApplyResources(this.tb_DimLine10, "tb_DimLine10");
            this.tb_DimLine10.Name = "tb_DimLine10";
            // 
            // tb_DimLine11
            // 
            resources.ApplyResources(this.tb_DimLine11, "tb_DimLine11");
            this.tb_DimLine11.Name = "tb_DimLine11";
            // 
            // bt_readDimLine
            // 
            resources.ApplyResources(this.bt_readDimLine, "bt_readDimLine");
            this.bt_readDimLine.Name = "bt_readDimLine";
            this.bt_readDimLine.UseVisualStyleBackColor = true;
            this.bt_readDimLine.Click += new System.EventHandler(this.bt_readDimLine_Click);
            // 
            // bt_adjustDimLine
            // 
            resources.ApplyResources(this.bt_adjustDimLine, "bt_adjustDimLine");
            this.bt_adjustDimLine.Name = "bt_adjustDimLine";
            this.bt_adjustDimLine.UseVisualStyleBackColor = true;
            this.bt_adjustDimLine.Click += new System.EventHandler(this.bt_adjustDimLine_Click);
            // 
            // tabPage2_1
            // 
            this.tabPage2_1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2_1.Controls.Add(this.gb_inputpara);
            this.tabPage2_1.Controls.Add(this.groupBoxUpd);
            this.tabPage2_1.Controls.Add(this.groupBoxParam);
            this.tabPage2_1.Controls.Add(this.label_retention_time);
            this.tabPage2_1.Controls.Add(this.textBox_work_time_D);
            this.tabPage2_1.Controls.Add(this.textBox_work_time_H);
            this.tabPage2_1.Controls.Add(this.label11);
            this.tabPage2_1.Controls.Add(this.label12);
            this.tabPage2_1.Controls.Add(this.button_DIM_defaults);
            this.tabPage2_1.Controls.Add(this.groupBox_output_off);
            this.tabPage2_1.Controls.Add(this.groupBox_DIM_elec_level);
            this.tabPage2_1.Controls.Add(this.groupBox_DIM_logic);
            resources.ApplyResources(this.tabPage2_1, "tabPage2_1");
            this.tabPage2_1.Name = "tabPage2_1";
            this.tabPage2_1.UseVisualStyleBackColor = true;
            // 
            // gb_inputpara
            // 
            this.gb_inputpara.Controls.Add(this.lb_PF_uint);
            this.gb_inputpara.Controls.Add(this.lb_AC_Fre_uint);
            this.gb_inputpara.Controls.Add(this.lb_Input_power_uint);
            this.gb_inputpara.Controls.Add(this.lb_Input_current_uint);
            this.gb_inputpara.Controls.Add(this.lb_inputvolt_uint);
            this.gb_inputpara.Controls.Add(this.tb_pf);
            this.gb_inputpara.Controls.Add(this.tb_ac_fre);
            this.gb_inputpara.Controls.Add(this.tb_input_power);
            this.gb_inputpara.Controls.Add(this.tb_input_current);
            this.gb_inputpara.Controls.Add(this.tb_input_volt);
            this.gb_inputpara.Controls.Add(this.bt_read_input);
            this.gb_inputpara.Controls.Add(this.lb_PF);
            this.gb_inputpara.Controls.Add(this.lb_ac_fre);
            this.gb_inputpara.Controls.Add(this.lb_input_power);
            this.gb_inputpara.Controls.Add(this.lb_input_current);
            this.gb_inputpara.Controls.Add(this.lb_inputvolt);
            resources.ApplyResources(this.gb_inputpara, "gb_inputpara");
            this.gb_inputpara.Name = "gb_inputpara";
            this.gb_inputpara.TabStop = false;
            // 
            // lb_PF_uint
            // 
            resources.ApplyResources(this.lb_PF_uint, "lb_PF_uint");
            this.lb_PF_uint.Name = "lb_PF_uint";
            // 
            // lb_AC_Fre_uint
            // 
            resources.ApplyResources(this.lb_AC_Fre_uint, "lb_AC_Fre_uint");
            this.lb_AC_Fre_uint.Name = "lb_AC_Fre_uint";
            // 
            // lb_Input_power_uint
            // 
            resources.ApplyResources(this.lb_Input_power_uint, "lb_Input_power_uint");
            this.lb_Input_power_uint.Name = "lb_Input_power_uint";
            // 
            // lb_Input_current_uint
            // 
            resources.ApplyResources(this.lb_Input_current_uint, "lb_Input_current_uint");
            this.lb_Input_current_uint.Name = "lb_Input_current_uint";
            // 
            // lb_inputvolt_uint
            // 
            resources.ApplyResources(this.lb_inputvolt_uint, "lb_inputvolt_uint");
            this.lb_inputvolt_uint.Name = "lb_inputvolt_uint";
            // 
            // tb_pf
            // 
            resources.ApplyResources(this.tb_pf, "tb_pf");
            this.tb_pf.Name = "tb_pf";
            this.tb_pf.ReadOnly = true;
            // 
            // tb_ac_fre
            // 
            resources.ApplyResources(this.tb_ac_fre, "tb_ac_fre");
            this.tb_ac_fre.Name = "tb_ac_fre";
            this.tb_ac_fre.ReadOnly = true;
            // 
            // tb_input_power
            // 
            resources.ApplyResources(this.tb_input_power, "tb_input_power");
            this.tb_input_power.Name = "tb_input_power";
            this.tb_input_power.ReadOnly = true;
            // 
            // tb_input_current
            // 
            resources.ApplyResources(this.tb_input_current, "tb_input_current");
            this.tb_input_current.Name = "tb_input_current";
            this.tb_input_current.ReadOnly = true;
            // 
            // tb_input_volt
            // 
            resources.ApplyResources(this.tb_input_volt, "tb_input_volt");
            this.tb_input_volt.Name = "tb_input_volt";
            this.tb_input_volt.ReadOnly = true;
            // 
            // bt_read_input
            // 
            resources.ApplyResources(this.bt_read_input, "bt_read_input");
            this.bt_read_input.Name = "bt_read_input";
            this.bt_read_input.UseVisualStyleBackColor = true;
            this.bt_read_input.Click += new System.EventHandler(this.bt_read_input_Click);
            // 
            // lb_PF
            // 
            resources.ApplyResources(this.lb_PF, "lb_PF");
            this.lb_PF.Name = "lb_PF";
            // 
            // lb_ac_fre
            // 
            resources.ApplyResources(this.lb_ac_fre, "lb_ac_fre");
            this.lb_ac_fre.Name = "lb_ac_fre";
            // 
            // lb_input_power
            // 
            resources.ApplyResources(this.lb_input_power, "lb_input_power");
            this.lb_input_power.Name = "lb_input_power";
            // 
            // lb_input_current
            // 
            resources.ApplyResources(this.lb_input_current, "lb_input_current");
            this.lb_input_current.Name = "lb_input_current";
            // 
            // lb_inputvolt
            // 
            resources.ApplyResources(this.lb_inputvolt, "lb_inputvolt");
            this.lb_inputvolt.Name = "lb_inputvolt";
            // 
            // groupBoxUpd
            // 
            this.groupBoxUpd.Controls.Add(this.cB_gotoboot);
            this.groupBoxUpd.Controls.Add(this.btSTARTUpd);
            this.groupBoxUpd.Controls.Add(this.label42);
            this.groupBoxUpd.Controls.Add(this.updSTATUS);
            this.groupBoxUpd.Controls.Add(this.progressBar);
            this.groupBoxUpd.Controls.Add(this.btOPEN);
            this.groupBoxUpd.Controls.Add(this.FilePath);
            this.groupBoxUpd.Controls.Add(this.label63);
            this.groupBoxUpd.Controls.Add(this.labelFileName);
            this.groupBoxUpd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxUpd, "groupBoxUpd");
            this.groupBoxUpd.Name = "groupBoxUpd";
            this.groupBoxUpd.TabStop = false;
            // 
            // cB_gotoboot
            // 
            resources.ApplyResources(this.cB_gotoboot, "cB_gotoboot");
            this.cB_gotoboot.Name = "cB_gotoboot";
            this.cB_gotoboot.UseVisualStyleBackColor = true;
            // 
            // btSTARTUpd
            // 
            resources.ApplyResources(this.btSTARTUpd, "btSTARTUpd");
            this.btSTARTUpd.BackColor = System.Drawing.SystemColors.Control;
            this.btSTARTUpd.ForeColor = System.Drawing.Color.LightGray;
            this.btSTARTUpd.Name = "btSTARTUpd";
            this.btSTARTUpd.UseVisualStyleBackColor = false;
            this.btSTARTUpd.Click += new System.EventHandler(this.btStartUpd_Click);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // updSTATUS
            // 
            resources.ApplyResources(this.updSTATUS, "updSTATUS");
            this.updSTATUS.Name = "updSTATUS";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // btOPEN
            // 
            resources.ApplyResources(this.btOPEN, "btOPEN");
            this.btOPEN.BackColor = System.Drawing.SystemColors.Control;
            this.btOPEN.ForeColor = System.Drawing.Color.Black;
            this.btOPEN.Name = "btOPEN";
            this.btOPEN.UseVisualStyleBackColor = false;
            this.btOPEN.Click += new System.EventHandler(this.OPEN_Click);
            // 
            // FilePath
            // 
            resources.ApplyResources(this.FilePath, "FilePath");
            this.FilePath.Name = "FilePath";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Name = "label63";
            // 
            // labelFileName
            // 
            resources.ApplyResources(this.labelFileName, "labelFileName");
            this.labelFileName.Name = "labelFileName";
            // 
            // groupBoxParam
            // 
            this.groupBoxParam.Controls.Add(this.lb_current_I_uint);
            this.groupBoxParam.Controls.Add(this.lb_current_U_uint);
            this.groupBoxParam.Controls.Add(this.textBox_Nax_temp);
            this.groupBoxParam.Controls.Add(this.label8);
            this.groupBoxParam.Controls.Add(this.textBox_Max_temp_time1);
            this.groupBoxParam.Controls.Add(this.label_Max_temp_time0);
            this.groupBoxParam.Controls.Add(this.label_Max_temp_time1);
            this.groupBoxParam.Controls.Add(this.textBox_Max_temp_time0);
            this.groupBoxParam.Controls.Add(this.label_C1);
            this.groupBoxParam.Controls.Add(this.button_read_system_param);
            this.groupBoxParam.Controls.Add(this.label9);
            this.groupBoxParam.Controls.Add(this.label_work_times);
            this.groupBoxParam.Controls.Add(this.label_Max_temp);
            this.groupBoxParam.Controls.Add(this.textBox_work_time_Y);
            this.groupBoxParam.Controls.Add(this.label10);
            this.groupBoxParam.Controls.Add(this.Label_name1);
            this.groupBoxParam.Controls.Add(this.tb_current_U);
            this.groupBoxParam.Controls.Add(this.label_current_temp);
            this.groupBoxParam.Controls.Add(this.textBox_gwcs);
            this.groupBoxParam.Controls.Add(this.lb_current_I);
            this.groupBoxParam.Controls.Add(this.label_gwcs);
            this.groupBoxParam.Controls.Add(this.tb_current_I);
            this.groupBoxParam.Controls.Add(this.label_C);
            this.groupBoxParam.Controls.Add(this.lb_current_U);
            this.groupBoxParam.Controls.Add(this.textBox_current_temp);
            resources.ApplyResources(this.groupBoxParam, "groupBoxParam");
            this.groupBoxParam.Name = "groupBoxParam";
            this.groupBoxParam.TabStop = false;
            // 
            // lb_current_I_uint
            // 
            resources.ApplyResources(this.lb_current_I_uint, "lb_current_I_uint");
            this.lb_current_I_uint.Name = "lb_current_I_uint";
            // 
            // lb_current_U_uint
            // 
            resources.ApplyResources(this.lb_current_U_uint, "lb_current_U_uint");
            this.lb_current_U_uint.Name = "lb_current_U_uint";
            // 
            // textBox_Nax_temp
            // 
            this.textBox_Nax_temp.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Nax_temp.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_Nax_temp, "textBox_Nax_temp");
            this.textBox_Nax_temp.Name = "textBox_Nax_temp";
            this.textBox_Nax_temp.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // textBox_Max_temp_time1
            // 
            this.textBox_Max_temp_time1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Max_temp_time1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_Max_temp_time1, "textBox_Max_temp_time1");
            this.textBox_Max_temp_time1.Name = "textBox_Max_temp_time1";
            this.textBox_Max_temp_time1.ReadOnly = true;
            // 
            // label_Max_temp_time0
            // 
            resources.ApplyResources(this.label_Max_temp_time0, "label_Max_temp_time0");
            this.label_Max_temp_time0.Name = "label_Max_temp_time0";
            // 
            // label_Max_temp_time1
            // 
            resources.ApplyResources(this.label_Max_temp_time1, "label_Max_temp_time1");
            this.label_Max_temp_time1.Name = "label_Max_temp_time1";
            // 
            // textBox_Max_temp_time0
            // 
            this.textBox_Max_temp_time0.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Max_temp_time0.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_Max_temp_time0, "textBox_Max_temp_time0");
            this.textBox_Max_temp_time0.Name = "textBox_Max_temp_time0";
            this.textBox_Max_temp_time0.ReadOnly = true;
            // 
            // label_C1
            // 
            resources.ApplyResources(this.label_C1, "label_C1");
            this.label_C1.ForeColor = System.Drawing.Color.Black;
            this.label_C1.Name = "label_C1";
            // 
            // button_read_system_param
            // 
            this.button_read_system_param.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_read_system_param, "button_read_system_param");
            this.button_read_system_param.Name = "button_read_system_param";
            this.button_read_system_param.UseVisualStyleBackColor = false;
            this.button_read_system_param.Click += new System.EventHandler(this.button_read_system_param_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // label_work_times
            // 
            resources.ApplyResources(this.label_work_times, "label_work_times");
            this.label_work_times.Name = "label_work_times";
            // 
            // label_Max_temp
            // 
            resources.ApplyResources(this.label_Max_temp, "label_Max_temp");
            this.label_Max_temp.Name = "label_Max_temp";
            // 
            // textBox_work_time_Y
            // 
            this.textBox_work_time_Y.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_work_time_Y.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_work_time_Y, "textBox_work_time_Y");
            this.textBox_work_time_Y.Name = "textBox_work_time_Y";
            this.textBox_work_time_Y.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // Label_name1
            // 
            resources.ApplyResources(this.Label_name1, "Label_name1");
            this.Label_name1.ForeColor = System.Drawing.Color.Black;
            this.Label_name1.Name = "Label_name1";
            // 
            // tb_current_U
            // 
            this.tb_current_U.BackColor = System.Drawing.SystemColors.Control;
            this.tb_current_U.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tb_current_U, "tb_current_U");
            this.tb_current_U.Name = "tb_current_U";
            this.tb_current_U.ReadOnly = true;
            // 
            // label_current_temp
            // 
            resources.ApplyResources(this.label_current_temp, "label_current_temp");
            this.label_current_temp.Name = "label_current_temp";
            // 
            // textBox_gwcs
            // 
            this.textBox_gwcs.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_gwcs.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_gwcs, "textBox_gwcs");
            this.textBox_gwcs.Name = "textBox_gwcs";
            this.textBox_gwcs.ReadOnly = true;
            // 
            // lb_current_I
            // 
            resources.ApplyResources(this.lb_current_I, "lb_current_I");
            this.lb_current_I.Name = "lb_current_I";
            // 
            // label_gwcs
            // 
            resources.ApplyResources(this.label_gwcs, "label_gwcs");
            this.label_gwcs.Name = "label_gwcs";
            // 
            // tb_current_I
            // 
            this.tb_current_I.BackColor = System.Drawing.SystemColors.Control;
            this.tb_current_I.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tb_current_I, "tb_current_I");
            this.tb_current_I.Name = "tb_current_I";
            this.tb_current_I.ReadOnly = true;
            // 
            // label_C
            // 
            resources.ApplyResources(this.label_C, "label_C");
            this.label_C.ForeColor = System.Drawing.Color.Black;
            this.label_C.Name = "label_C";
            // 
            // lb_current_U
            // 
            resources.ApplyResources(this.lb_current_U, "lb_current_U");
            this.lb_current_U.Name = "lb_current_U";
            // 
            // textBox_current_temp
            // 
            this.textBox_current_temp.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_current_temp.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_current_temp, "textBox_current_temp");
            this.textBox_current_temp.Name = "textBox_current_temp";
            this.textBox_current_temp.ReadOnly = true;
            // 
            // label_retention_time
            // 
            resources.ApplyResources(this.label_retention_time, "label_retention_time");
            this.label_retention_time.Name = "label_retention_time";
            // 
            // textBox_work_time_D
            // 
            this.textBox_work_time_D.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_work_time_D.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_work_time_D, "textBox_work_time_D");
            this.textBox_work_time_D.Name = "textBox_work_time_D";
            this.textBox_work_time_D.ReadOnly = true;
            // 
            // textBox_work_time_H
            // 
            this.textBox_work_time_H.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_work_time_H.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox_work_time_H, "textBox_work_time_H");
            this.textBox_work_time_H.Name = "textBox_work_time_H";
            this.textBox_work_time_H.ReadOnly = true;
            this.textBox_work_time_H.TextChanged += new System.EventHandler(this.textBox_work_time_H_TextChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // button_DIM_defaults
            // 
            this.button_DIM_defaults.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_DIM_defaults, "button_DIM_defaults");
            this.button_DIM_defaults.Name = "button_DIM_defaults";
            this.button_DIM_defaults.UseVisualStyleBackColor = false;
            this.button_DIM_defaults.Click += new System.EventHandler(this.button_DIM_defaults_Click);
            // 
            // groupBox_output_off
            // 
            this.groupBox_output_off.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_output_off.Controls.Add(this.label_text_IUP);
            this.groupBox_output_off.Controls.Add(this.label_Style_user_defined);
            this.groupBox_output_off.Controls.Add(this.textBox_Max_I);
            this.groupBox_output_off.Controls.Add(this.label_product_series);
            resources.ApplyResources(this.groupBox_output_off, "groupBox_output_off");
            this.groupBox_output_off.Name = "groupBox_output_off";
            this.groupBox_output_off.TabStop = false;
            // 
            // label_text_IUP
            // 
            resources.ApplyResources(this.label_text_IUP, "label_text_IUP");
            this.label_text_IUP.Name = "label_text_IUP";
            this.label_text_IUP.TextChanged += new System.EventHandler(this.label_text_IUP_TextChanged);
            // 
            // label_Style_user_defined
            // 
            resources.ApplyResources(this.label_Style_user_defined, "label_Style_user_defined");
            this.label_Style_user_defined.Name = "label_Style_user_defined";
            // 
            // textBox_Max_I
            // 
            resources.ApplyResources(this.textBox_Max_I, "textBox_Max_I");
            this.textBox_Max_I.Name = "textBox_Max_I";
            this.textBox_Max_I.TextChanged += new System.EventHandler(this.textBox_Max_I_TextChanged);
            // 
            // label_product_series
            // 
            resources.ApplyResources(this.label_product_series, "label_product_series");
            this.label_product_series.Name = "label_product_series";
            // 
            // groupBox_DIM_elec_level
            // 
            this.groupBox_DIM_elec_level.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_DIM_elec_level.Controls.Add(this.comboBox_resistance_gear);
            this.groupBox_DIM_elec_level.Controls.Add(this.comboBox_PWM_rate);
            this.groupBox_DIM_elec_level.Controls.Add(this.comboBox_DIM_gear);
            this.groupBox_DIM_elec_level.Controls.Add(this.label_resistance_gear);
            this.groupBox_DIM_elec_level.Controls.Add(this.label_PWM_rate);
            this.groupBox_DIM_elec_level.Controls.Add(this.label_DIM_gear);
            resources.ApplyResources(this.groupBox_DIM_elec_level, "groupBox_DIM_elec_level");
            this.groupBox_DIM_elec_level.Name = "groupBox_DIM_elec_level";
            this.groupBox_DIM_elec_level.TabStop = false;
            // 
            // comboBox_resistance_gear
            // 
            this.comboBox_resistance_gear.FormattingEnabled = true;
            this.comboBox_resistance_gear.Items.AddRange(new object[] {
            resources.GetString("comboBox_resistance_gear.Items"),
            resources.GetString("comboBox_resistance_gear.Items1"),
            resources.GetString("comboBox_resistance_gear.Items2"),
            resources.GetString("comboBox_resistance_gear.Items3"),
            resources.GetString("comboBox_resistance_gear.Items4"),
            resources.GetString("comboBox_resistance_gear.Items5")});
            resources.ApplyResources(this.comboBox_resistance_gear, "comboBox_resistance_gear");
            this.comboBox_resistance_gear.Name = "comboBox_resistance_gear";
            // 
            // comboBox_PWM_rate
            // 
            this.comboBox_PWM_rate.FormattingEnabled = true;
            this.comboBox_PWM_rate.Items.AddRange(new object[] {
            resources.GetString("comboBox_PWM_rate.Items"),
            resources.GetString("comboBox_PWM_rate.Items1"),
            resources.GetString("comboBox_PWM_rate.Items2"),
            resources.GetString("comboBox_PWM_rate.Items3"),
            resources.GetString("comboBox_PWM_rate.Items4"),
            resources.GetString("comboBox_PWM_rate.Items5"),
            resources.GetString("comboBox_PWM_rate.Items6"),
            resources.GetString("comboBox_PWM_rate.Items7"),
            resources.GetString("comboBox_PWM_rate.Items8")});
            resources.ApplyResources(this.comboBox_PWM_rate, "comboBox_PWM_rate");
            this.comboBox_PWM_rate.Name = "comboBox_PWM_rate";
            // 
            // comboBox_DIM_gear
            // 
            this.comboBox_DIM_gear.FormattingEnabled = true;
            this.comboBox_DIM_gear.Items.AddRange(new object[] {
            resources.GetString("comboBox_DIM_gear.Items"),
            resources.GetString("comboBox_DIM_gear.Items1")});
            resources.ApplyResources(this.comboBox_DIM_gear, "comboBox_DIM_gear");
            this.comboBox_DIM_gear.Name = "comboBox_DIM_gear";
            // 
            // label_resistance_gear
            // 
            resources.ApplyResources(this.label_resistance_gear, "label_resistance_gear");
            this.label_resistance_gear.Name = "label_resistance_gear";
            // 
            // label_PWM_rate
            // 
            resources.ApplyResources(this.label_PWM_rate, "label_PWM_rate");
            this.label_PWM_rate.Name = "label_PWM_rate";
            // 
            // label_DIM_gear
            // 
            resources.ApplyResources(this.label_DIM_gear, "label_DIM_gear");
            this.label_DIM_gear.Name = "label_DIM_gear";
            // 
            // groupBox_DIM_logic
            // 
            this.groupBox_DIM_logic.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_DIM_logic.Controls.Add(this.checkBox_sense_direction);
            this.groupBox_DIM_logic.Controls.Add(this.label_sense_direciton);
            resources.ApplyResources(this.groupBox_DIM_logic, "groupBox_DIM_logic");
            this.groupBox_DIM_logic.Name = "groupBox_DIM_logic";
            this.groupBox_DIM_logic.TabStop = false;
            // 
            // checkBox_sense_direction
            // 
            resources.ApplyResources(this.checkBox_sense_direction, "checkBox_sense_direction");
            this.checkBox_sense_direction.Name = "checkBox_sense_direction";
            this.checkBox_sense_direction.UseVisualStyleBackColor = true;
            // 
            // label_sense_direciton
            // 
            resources.ApplyResources(this.label_sense_direciton, "label_sense_direciton");
            this.label_sense_direciton.Name = "label_sense_direciton";
            // 
            // tb_jobs
            // 
            resources.ApplyResources(this.tb_jobs, "tb_jobs");
            this.tb_jobs.Name = "tb_jobs";
            // 
            // lb_jobs
            // 
            resources.ApplyResources(this.lb_jobs, "lb_jobs");
            this.lb_jobs.Name = "lb_jobs";
            // 
            // button_restore_defaults
            // 
            this.button_restore_defaults.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button_restore_defaults.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_restore_defaults, "button_restore_defaults");
            this.button_restore_defaults.ForeColor = System.Drawing.Color.Black;
            this.button_restore_defaults.Name = "button_restore_defaults";
            this.button_restore_defaults.UseVisualStyleBackColor = false;
            this.button_restore_defaults.Click += new System.EventHandler(this.button_restore_defaults_Click);
            // 
            // comboBox_com
            // 
            this.comboBox_com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_com.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_com, "comboBox_com");
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.SelectedIndexChanged += new System.EventHandler(this.comboBox_com_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // serialPort
            // 
            this.serialPort.ReadBufferSize = 1024;
            this.serialPort.ReadTimeout = 100;
            this.serialPort.WriteBufferSize = 1024;
            this.serialPort.WriteTimeout = 500;
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // Label_name
            // 
            resources.ApplyResources(this.Label_name, "Label_name");
            this.Label_name.Name = "Label_name";
            // 
            // Label_Connect_ST
            // 
            resources.ApplyResources(this.Label_Connect_ST, "Label_Connect_ST");
            this.Label_Connect_ST.ForeColor = System.Drawing.Color.Black;
            this.Label_Connect_ST.Name = "Label_Connect_ST";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // serialPort2
            // 
            this.serialPort2.BaudRate = 115200;
            this.serialPort2.PortName = "COM2";
            this.serialPort2.ReadBufferSize = 200;
            this.serialPort2.ReadTimeout = 500;
            this.serialPort2.WriteBufferSize = 100;
            this.serialPort2.WriteTimeout = 500;
            this.serialPort2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort2_DataReceived);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Explanation of functions";
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 30000;
            this.toolTip2.InitialDelay = 500;
            this.toolTip2.IsBalloon = true;
            this.toolTip2.OwnerDraw = true;
            this.toolTip2.ReshowDelay = 100;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip2.ToolTipTitle = "Explanation of functions";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // gb_log
            // 
            this.gb_log.Controls.Add(this.richTextBox1);
            resources.ApplyResources(this.gb_log, "gb_log");
            this.gb_log.Name = "gb_log";
            this.gb_log.TabStop = false;
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.ForeColor = System.Drawing.Color.Green;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // bt_scanport
            // 
            this.bt_scanport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bt_scanport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_scanport, "bt_scanport");
            this.bt_scanport.ForeColor = System.Drawing.Color.Black;
            this.bt_scanport.Name = "bt_scanport";
            this.bt_scanport.UseVisualStyleBackColor = false;
            this.bt_scanport.Click += new System.EventHandler(this.bt_scanport_Click);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // Window_LED_Programer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.bt_scanport);
            this.Controls.Add(this.gb_log);
            this.Controls.Add(this.button_restore_defaults);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.Label_Connect_ST);
            this.Controls.Add(this.Label_name);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.button_language);
            this.Controls.Add(this.button_reconnect);
            this.Controls.Add(this.comboBox_com);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "Window_LED_Programer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Window_LED_Programer_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Window_LED_Programer_FormClosed);
            this.Load += new System.EventHandler(this.Window_LED_Programer_Load);
            this.Click += new System.EventHandler(this.Window_LED_Programer_Click);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel_operation.ResumeLayout(false);
            this.panel_operation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_UI)).EndInit();
            this.panel_main_menu.ResumeLayout(false);
            this.panel_main_menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Iset3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxpo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iset2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxpo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxpo1)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage2_4.ResumeLayout(false);
            this.panel_system_param.ResumeLayout(false);
            this.gb_dimline.ResumeLayout(false);
            this.gb_dimline.PerformLayout();
            this.gp_softstart.ResumeLayout(false);
            this.gp_softstart.PerformLayout();
            this.panel_dim_curve.ResumeLayout(false);
            this.panel_dim_curve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dim_curve)).EndInit();
            this.tabPage2_2.ResumeLayout(false);
            this.tabPage2_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_timing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB1_Q)).EndInit();
            this.groupBox_midnight.ResumeLayout(false);
            this.groupBox_midnight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_refDay)).EndInit();
            this.groupBox_traditional_timing_program.ResumeLayout(false);
            this.groupBox_traditional_timing_program.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_ctr_P1)).EndInit();
            this.tp_switch.ResumeLayout(false);
            this.gb_Switch.ResumeLayout(false);
            this.gb_Switch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_lightdelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_lighton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_lightoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_switchout1)).EndInit();
            this.tabPage2_3.ResumeLayout(false);
            this.tabPage2_3.PerformLayout();
            this.panel_compensate.ResumeLayout(false);
            this.panel_compensate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_GSBC)).EndInit();
            this.tp_adjustI.ResumeLayout(false);
            this.gp_adjustiok.ResumeLayout(false);
            this.gp_adjustiok.PerformLayout();
            this.gp_adjustPWM.ResumeLayout(false);
            this.gp_adjustPWM.PerformLayout();
            this.tp_adjustU.ResumeLayout(false);
            this.gp_adjustvolts.ResumeLayout(false);
            this.gp_adjustvolts.PerformLayout();
            this.tp_adjustDimLine.ResumeLayout(false);
            this.gp_adjustDimLine.ResumeLayout(false);
            this.gp_adjustDimLine.PerformLayout();
            this.tabPage2_1.ResumeLayout(false);
            this.tabPage2_1.PerformLayout();
            this.gb_inputpara.ResumeLayout(false);
            this.gb_inputpara.PerformLayout();
            this.groupBoxUpd.ResumeLayout(false);
            this.groupBoxUpd.PerformLayout();
            this.groupBoxParam.ResumeLayout(false);
            this.groupBoxParam.PerformLayout();
            this.groupBox_output_off.ResumeLayout(false);
            this.groupBox_output_off.PerformLayout();
            this.groupBox_DIM_elec_level.ResumeLayout(false);
            this.groupBox_DIM_elec_level.PerformLayout();
            this.groupBox_DIM_logic.ResumeLayout(false);
            this.groupBox_DIM_logic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.gb_log.ResumeLayout(false);
            this.gb_log.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
