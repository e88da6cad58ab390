/*
 * Holds the state of the Window_LED_Programer form. It declares size limits and byte constants,
 * per-series and per-model parameter tables, working buffers, counters and flags, the Windows
 * Forms controls, and constants and handles for the NFC reader and the HID download path. Almost
 * every field is instance state that any method of the form can read or change. The arrays are
 * allocated when the form instance is constructed. Fields without an initializer start at their
 * type's default of zero, false or null, so object handles such as the reader, the USB device
 * list, the HID device and the file streams must be assigned before they are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using FEDM.Core;
using FEDM.Core.TagHandler;
using USBClassLibrary;

namespace Config
{
    public partial class Window_LED_Programer : Form
    {
        /// <summary>
        /// MAXMODEL and MAXSERIES size the parameter tables below. Because they are const, their
        /// values are compiled into every place that uses them, so changing one means rebuilding
        /// all code that refers to it. With 10 series and 1000 models, each [MAXSERIES, MAXMODEL]
        /// table holds 10 × 1000 = 10,000 elements.
        /// </summary>
        public const UInt16 MAXMODEL = 1000;
        public const Byte MAXSERIES = 10;
        public int sta_fade;
        public uint software_version;
        public char char_buf;
        public ushort ushort_buf;
        public ushort flag_send;
        public ushort read_time_out;
        public float ed_I, ed_U, ed_P;
        public float zx_U;
        public float sj_I, sj_U, sj_P;
        /// <summary>
        /// These byte counters and lengths hold 0 to 255. In C#'s default unchecked context,
        /// incrementing one past 255 wraps it to 0 instead of throwing.
        /// </summary>
        public byte com_num_now;
        public byte com_count_now;
        public byte read_num_now;
        public byte read_long;
        public byte command_byte;
        public byte send_long;
        public byte time_H;
        public byte time_M;
        public byte time_S;
        public byte time_tick;
        /// <summary>
        /// The flag_ fields are bytes rather than bools and start at 0.
        /// </summary>
        public byte flag_first_connect;
        public byte flag_save_ok;
        public byte flag_read_ok;
        public byte flag_settime_ok;
        public string str_file_default_param;
        public byte time_count_compensate;
        public byte flag_name;
        public byte time1_name_count;
        /// <summary>
        /// An absolute, machine-specific path fixed at compile time. It does not follow the user's
        /// profile or the application's folder.
        /// </summary>
        public const string File_qd_File = @"C:\Program Files\systemrunxk01.qdf";
        /// <summary>
        /// This name begins with a backslash, so it only forms a valid path when appended to a
        /// directory without a trailing separator. Path.Combine treats a leading backslash as
        /// rooted on Windows and would return this value alone, dropping the directory.
        /// </summary>
        public const string File_Driver_Param = "\\Driver_param.bin";
        /// <summary>
        /// Byte-typed upper limits named for the settings they bound. The largest, ON_VALUE_MAX and
        /// OFF_VALUE_MAX, is 20, so every one fits in a byte.
        /// </summary>
        public const byte SOFT_START_VALUE_MAX = 7;
        public const byte DIM_GEAR_MAX = 2;
        public const byte PWM_RATE_MAX = 9;
        public const byte RESISTANCE_GEAR_MAX = 6;
        public const byte GRADUAL_CHANGE_MAX = 7;
        public const byte OFF_VALUE_MAX = 20;
        public const byte ON_VALUE_MAX = 20;
        /// <summary>
        /// Head and end marker pairs plus a default slave address of 0. HEAD_BYTE2 is the bitwise
        /// complement of HEAD_BYTE1 (0x80 ^ 0xFF = 0x7F), and END_BYTE2 is likewise the complement
        /// of END_BYTE1 (0x44 ^ 0xFF = 0xBB).
        /// </summary>
        public const byte HEAD_BYTE1 = 0x80;
        public const byte HEAD_BYTE2 = 0x7F;
        public const byte DEFAULT_SLAVE_ADRESS = 0;
        public const byte END_BYTE1 = 0x44;
        public const byte END_BYTE2 = 0xBB;
        public const byte BUCHANG_MAX = 100;
        public const byte MINCURRENTPERCENT = 70;
        public const byte KH_MAX = 100;
        public const byte TIME_COUNT_COMPENSATE_MAX = 3;
        public const UInt16 Save_End_Y = 2024;
        public const byte Save_End_M = 8;

        /// <summary>
        /// Helper objects created together with the form. Each instance lives as long as the form
        /// and is shared by all of its handlers.
        /// </summary>
        private MyCmd iCmd = new MyCmd();
        private MyFeig iFeig = new MyFeig();
        private MyTiming iTiming = new MyTiming();

        /// <summary>
        /// NFCtype starts at 0 until some handler sets it.
        /// </summary>
        public Byte NFCtype = 0;
        private string time_now;
        /// <summary>
        /// An enum field defaults to the value 0 even if the enum has no member with that value.
        /// </summary>
        public enum_state sta_setAll;
        /// <summary>
        /// Null until assigned, so any resource lookup before that throws NullReferenceException.
        /// </summary>
        private System.Resources.ResourceManager MfRs;
        public byte flag_language;//0:en_US,1:zh_CN
        /// <summary>
        /// Independent variant switches, all false by default. Each is its own bool, so several can
        /// be true at the same time.
        /// </summary>
        public bool bOsramver, bACUITY, bDeltaVer, bVSVer, bMOSOSVIPVer, bJALROTRA, bSYROVIOEurope;
        /// <summary>
        /// 1 = production (calibration pages and writes), 2 = no model tool tip, else user.
        /// </summary>
        public byte bProduceOrUser;
        /// <summary>
        /// OTPSpecTc starts at 100. DeltaTC, DeltaOTP, OTPSetTcX and Value_OTP start at 0.
        /// </summary>
        public byte DeltaTC, DeltaOTP, OTPSpecTc = 100, OTPSetTcX, Value_OTP;
        public ushort selected_model;
        /// <summary>
        /// selected_series starts at 1, while selected_model starts at 0.
        /// </summary>
        public ushort selected_series = 1;
        public ushort series_count;
        /// <summary>
        /// One ushort count per series, so model_count has MAXSERIES (10) entries. A ushort can
        /// hold MAXMODEL (1000).
        /// </summary>
        public ushort[] model_count = new ushort[MAXSERIES];
        /// <summary>
        /// Every table in this group is indexed [series, model]. The first index ranges over 0 to 9
        /// and the second over 0 to 999; going past either throws IndexOutOfRangeException.
        /// </summary>
        public float[,] max_P_buf = new float[MAXSERIES, MAXMODEL], max_U_buf = new float[MAXSERIES, MAXMODEL], max_I_buf = new float[MAXSERIES, MAXMODEL];
        public float[,] min_U_buf = new float[MAXSERIES, MAXMODEL], def_I_buf = new float[MAXSERIES, MAXMODEL];
        public byte[,] min_I_out_buf = new byte[MAXSERIES, MAXMODEL], off_I_buf = new byte[MAXSERIES, MAXMODEL], on_I_buf = new byte[MAXSERIES, MAXMODEL];
        public byte[,] otp_buf = new byte[MAXSERIES, MAXMODEL], off_or_no = new byte[MAXSERIES, MAXMODEL], nout_buf = new byte[MAXSERIES, MAXMODEL];
        /// <summary>
        /// Each UInt64 table takes 10,000 × 8 = 80,000 bytes, allocated with every form instance.
        /// </summary>
        public UInt64[,] jobs_buf = new UInt64[MAXSERIES, MAXMODEL], jobs_UI_buf = new UInt64[MAXSERIES, MAXMODEL];
        public ushort[,] protectpara_buf = new ushort[MAXSERIES, MAXMODEL];
        /// <summary>
        /// Unlike the tables above, these are indexed by model first and have no series dimension.
        /// The second dimension is 12 for CurrentPWM and AdjustDimLine and 11 for VoltAdjust and
        /// AdjustIok.
        /// </summary>
        public ushort[,] CurrentPWM = new ushort[MAXMODEL, 12], VoltAdjust = new ushort[MAXMODEL, 11];
        public ushort[,] AdjustIok = new ushort[MAXMODEL, 11], AdjustDimLine = new ushort[MAXMODEL, 12];
        /// <summary>
        /// One name per model index, shared across all series. Entries are null until they are
        /// filled.
        /// </summary>
        public string[] model_name = new string[MAXMODEL];
        public UInt64 Jobs, Jobs_UI;
        /// <summary>
        /// nout starts at 1, while nout_out_volt starts at 0.
        /// </summary>
        public byte nout = 1, nout_out_volt;
        /// <summary>
        /// Fifteen bytes each, indexed 0 to 14 and zero-filled at creation.
        /// </summary>
        public byte[] byte_IP = new byte[15], byte_KH = new byte[15];
        public byte P_min_value, P_off_value, P_on_value;
        public float I_set, I_max;
        /// <summary>
        /// A ushort holds 0 to 65535, so any value stored here must be scaled into that range.
        /// </summary>
        public ushort I_set_16_data;
        public uint driver_model, u32ProgramTimes;
        public byte flag_GSBC_change, flag_count_paint_tabPage1, flag_count_paint_time_curve;
        /// <summary>
        /// Starts true, unlike the other bool fields of the form.
        /// </summary>
        public bool promptOrNot = true;
        public int click_form_flag, click_form_count;
        /// <summary>
        /// Non-generic lists hold object elements. Reading one back needs a cast, and value types
        /// put in are boxed.
        /// </summary>
        public System.Collections.ArrayList Lth = new System.Collections.ArrayList(), Ltr = new System.Collections.ArrayList();
        public uint time1_count;
        public int configure_count, cmd_count;
        public bool flag_configure_all;
        /// <summary>
        /// Starts at INT_NONE until a communication interface is chosen.
        /// </summary>
        private COMMINTERFACE cfgINTERFACE = COMMINTERFACE.INT_NONE;
        public const byte frame_long = 8;
        /// <summary>
        /// Fixed buffers allocated once per form: 256 bytes for read_buf, GBUF and RBUF, 512 for
        /// read_byte and nfc_wrbuf, and 1024 for bin_buf. Writing past those sizes throws
        /// IndexOutOfRangeException.
        /// </summary>
        public byte[] read_buf = new byte[256];
        public byte[] read_byte = new byte[512];
        public byte[] GBUF = new byte[256], RBUF = new byte[256];
        public byte[] nfc_wrbuf = new byte[512];
        public uint nfc_wrbuflen;
        public byte[] bin_buf = new byte[1024];
        public UInt32 bin_offset;
        /// <summary>
        /// Eight zero-filled bytes.
        /// </summary>
        public byte[] reserveUid = new byte[8];
        public bool bHidOn, bOnupd;
        public int ACC;
        /// <summary>
        /// Stream handle, null until opened.
        /// </summary>
        private Stream binStr;
        /// <summary>
        /// Starts as an empty list rather than null, so it can be enumerated or added to right
        /// away.
        /// </summary>
        private List<PortNfc> lnfc = new List<PortNfc>();
        /// <summary>
        /// Three entries, all equal to wFEIGPID. A const may be referenced before its declaration
        /// in the class, so this initializer compiles even though wFEIGPID appears further down.
        /// </summary>
        private readonly uint[] FEIGPID = { wFEIGPID, wFEIGPID, wFEIGPID };
        private ReaderModule NFCReader;
        /// <summary>
        /// Both handles are null until a device list is created and a device is picked from it.
        /// </summary>
        private CyUSB.USBDeviceList usbDevices;
        private CyUSB.CyHidDevice myHidDevice;
        #region Form元件
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private Button button_reconnect;
        /// <summary>
        /// Controls from here to the end of the region are plain fields. Renaming one means
        /// updating every reference to it, including event wiring.
        /// </summary>
        private Button button_language;
        private PictureBox pictureBox3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler may touch controls
        /// directly but blocks the UI while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// In the standard Forms pattern, components registered with this container are disposed
        /// along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SerialPort raises DataReceived on a thread-pool thread. Updating controls from that
        /// handler must go through Invoke or BeginInvoke.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Label Label_name;
        private Label Label_Connect_ST;
        private Label label_com;
        private ComboBox comboBox_com;
        private Label workareaLabe;
        private Label VMin;
        private Label VMax;
        private Panel panel4;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// A second SerialPort object with its own settings, buffers and open state, separate from
        /// serialPort.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort2;
        /// <summary>
        /// Three independent tooltip providers. Text set on one does not show through the others.
        /// </summary>
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_UI;
        private ToolTip toolTip3;
        private RichTextBox richTBINFO;
        private TabControl tabControl2;
        private TabPage tabPage2_4;
        private Panel panel_system_param;
        private GroupBox gp_softstart;
        private CheckBox cb_softstart;
        private Label label4;
        private Label label2;
        private Label lb_softstartOut;
        private TextBox tb_softstartOut;
        private Label lb_softstartT;
        private ComboBox cb_time;
        private CheckBox checkBox_LockDriver;
        private CheckBox checkBox_enable_DVCC;
        private CheckBox checkBox_enable_opposite;
        private CheckBox checkBox_enable_up_pull;
        private CheckBox checkBox_enable_xx_compensate;
        private ComboBox comboBox_dimming_vol;
        private Label label1;
        private Panel panel_dim_curve;
        private Label label14;
        private Label label_dim_curve10;
        private Label label_dim_curve9;
        private Label label_dim_curve8;
        private Label label_dim_curve7;
        private Label label_dim_curve6;
        private Label label_dim_curve5;
        private Label label_dim_curve4;
        private Label label_dim_curve3;
        private Label label_dim_curve2;
        private Label label_dim_curve1;
        private PictureBox pictureBox_dim_curve;
        private TextBox textBox_OTP;
        private Label label_ssd;
        private Label label_OTP;
        private TextBox textBox_min_value;
        private Label label_min_value;
        private TextBox textBox_off_value;
        private Label label_baifenbgao12;
        private CheckBox checkBox_output_off_enable;
        private Label label_off_value;
        private Label label_on_value;
        private Label label_baifenhao9;
        private TextBox textBox_on_value;
        private TabPage tabPage2_2;
        private PictureBox PB1_Q;
        private Button button_timing_dim_defaults;
        private TabPage tabPage2_3;
        private Panel panel_compensate;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_GSBC;
        private Label label3;
        private Label label_GSBC_maxP;
        /// <summary>
        /// Fourteen kH text boxes and fourteen IP text boxes, each a separate field rather than an
        /// array element. Code that handles all of them must name each one or gather them into a
        /// collection.
        /// </summary>
        private TextBox textBox_kH14;
        private TextBox textBox_kH13;
        private TextBox textBox_kH12;
        private TextBox textBox_kH11;
        private TextBox textBox_kH10;
        private TextBox textBox_kH9;
        private TextBox textBox_kH8;
        private TextBox textBox_kH7;
        private TextBox textBox_kH6;
        private TextBox textBox_kH5;
        private TextBox textBox_kH4;
        private TextBox textBox_kH3;
        private TextBox textBox_kH2;
        private TextBox textBox_kH1;
        private TextBox textBox_IP14;
        private TextBox textBox_IP13;
        private TextBox textBox_IP12;
        private TextBox textBox_IP11;
        private TextBox textBox_IP10;
        private TextBox textBox_IP9;
        private TextBox textBox_IP8;
        private TextBox textBox_IP7;
        private TextBox textBox_IP6;
        private TextBox textBox_IP5;
        private TextBox textBox_IP4;
        private TextBox textBox_IP3;
        private TextBox textBox_IP2;
        private TextBox textBox_IP1;
        private Label label_current_pesent;
        private Label label_time_kH;
        private Button button_defaults;
        private CheckBox checkBox_enable_compensate;
        private Button button_formation_curve;
        private TabPage tabPage2_1;
        private GroupBox groupBoxUpd;
        private CheckBox cB_gotoboot;
        private Button btSTARTUpd;
        private Label label42;
        private Label updSTATUS;
        private ProgressBar progressBar;
        private Button btOPEN;
        private TextBox FilePath;
        private Label label63;
        private Label labelFileName;
        private GroupBox groupBoxParam;
        private TextBox textBox_Nax_temp;
        private Label label8;
        private TextBox textBox_Max_temp_time1;
        private Label label_Max_temp_time0;
        private Label label_Max_temp_time1;
        private TextBox textBox_Max_temp_time0;
        private Label label_C1;
        private Button button_read_system_param;
        private Label label9;
        private Label label_work_times;
        private Label label_Max_temp;
        private TextBox textBox_work_time_Y;
        private Label label10;
        private Label Label_name1;
        private TextBox tb_current_U;
        private Label label_current_temp;
        private TextBox textBox_gwcs;
        private Label lb_current_I;
        private Label label_gwcs;
        private TextBox tb_current_I;
        private Label label_C;
        private Label lb_current_U;
        private TextBox textBox_current_temp;
        private Label label_retention_time;
        private TextBox textBox_work_time_D;
        private TextBox textBox_work_time_H;
        private Label label11;
        private Label label12;
        private Button button_DIM_defaults;
        private GroupBox groupBox_output_off;
        private Label label_text_IUP;
        private Label label_Style_user_defined;
        private TextBox textBox_Max_I;
        private Label label_product_series;
        private GroupBox groupBox_DIM_elec_level;
        private ComboBox comboBox_resistance_gear;
        private ComboBox comboBox_PWM_rate;
        private ComboBox comboBox_DIM_gear;
        private Label label_resistance_gear;
        private Label label_PWM_rate;
        private Label label_DIM_gear;
        private GroupBox groupBox_DIM_logic;
        private CheckBox checkBox_sense_direction;
        private Label label_sense_direciton;
        private TabPage tp_adjustI;
        /// <summary>
        /// Eleven boxes each for outI, Iset and pwm, likewise as separate fields.
        /// </summary>
        private TextBox tb_outI11;
        private TextBox tb_outI10;
        private TextBox tb_outI9;
        private TextBox tb_outI8;
        private TextBox tb_outI7;
        private TextBox tb_outI6;
        private TextBox tb_outI5;
        private TextBox tb_outI4;
        private TextBox tb_outI3;
        private TextBox tb_outI2;
        private TextBox tb_outI1;
        private TextBox tb_Iset11;
        private TextBox tb_Iset10;
        private TextBox tb_Iset9;
        private TextBox tb_Iset8;
        private TextBox tb_Iset7;
        private TextBox tb_Iset6;
        private TextBox tb_Iset5;
        private TextBox tb_Iset4;
        private TextBox tb_Iset3;
        private TextBox tb_Iset2;
        private TextBox tb_Iset1;
        private TextBox tb_pwm11;
        private TextBox tb_pwm10;
        private TextBox tb_pwm9;
        private TextBox tb_pwm8;
        private TextBox tb_pwm7;
        private TextBox tb_pwm6;
        private TextBox tb_pwm5;
        private TextBox tb_pwm4;
        private TextBox tb_pwm3;
        private TextBox tb_pwm2;
        private TextBox tb_pwm1;
        private Button bt_calcualatepwm;
        private TabPage tp_adjustU;
        private GroupBox gp_adjustvolts;
        /// <summary>
        /// Ten Uk text boxes paired by number with ten adjustU buttons.
        /// </summary>
        private TextBox tb_adjustUk1;
        private TextBox tb_adjustUk2;
        private TextBox tb_adjustUk3;
        private TextBox tb_adjustUk4;
        private TextBox tb_adjustUk5;
        private TextBox tb_adjustUk6;
        private TextBox tb_adjustUk7;
        private TextBox tb_adjustUk8;
        private TextBox tb_adjustUk9;
        private TextBox tb_adjustUk10;
        private Button bt_adjustU1;
        private Button bt_adjustU2;
        private Button bt_adjustU3;
        private Button bt_adjustU4;
        private Button bt_adjustU5;
        private Button bt_adjustU6;
        private Button bt_adjustU7;
        private Button bt_adjustU8;
        private Button bt_adjustU9;
        private Button bt_adjustU10;
        private Button bt_read_adjustvolt;
        private Button bt_adjust_volt;
        private GroupBox gp_adjustiok;
        /// <summary>
        /// Ten Ik text boxes paired by number with ten adjustiok buttons.
        /// </summary>
        private TextBox tb_adjustIk1;
        private TextBox tb_adjustIk2;
        private TextBox tb_adjustIk3;
        private TextBox tb_adjustIk4;
        private TextBox tb_adjustIk5;
        private TextBox tb_adjustIk6;
        private TextBox tb_adjustIk7;
        private TextBox tb_adjustIk8;
        private TextBox tb_adjustIk9;
        private TextBox tb_adjustIk10;
        private Button bt_adjustiok1;
        private Button bt_adjustiok2;
        private Button bt_adjustiok3;
        private Button bt_adjustiok4;
        private Button bt_adjustiok5;
        private Button bt_adjustiok6;
        private Button bt_adjustiok7;
        private Button bt_adjustiok8;
        private Button bt_adjustiok9;
        private Button bt_adjustiok10;
        private Button bt_read_adjustcurrent;
        private Button bt_adjustcurrent;
        private GroupBox gb_log;
        private RichTextBox richTextBox1;
        private GroupBox gb_inputpara;
        private Label lb_PF;
        private Label lb_ac_fre;
        private Label lb_input_power;
        private Label lb_input_current;
        private Label lb_inputvolt;
        private TextBox tb_input_volt;
        private Button bt_read_input;
        private TextBox tb_pf;
        private TextBox tb_ac_fre;
        private TextBox tb_input_power;
        private TextBox tb_input_current;
        private Label lb_PF_uint;
        private Label lb_AC_Fre_uint;
        private Label lb_Input_power_uint;
        private Label lb_Input_current_uint;
        private Label lb_inputvolt_uint;
        private TextBox tb_protectpara;
        private Label lb_protectpara;
        private Label lb_dimingvolt;
        private CheckBox cb_enableOTP;
        private Label lb_timingtype;
        private ComboBox cbox_timingtype;
        private Button bt_readpwm;
        private Button bt_setpwm;
        private Label lb_current_I_uint;
        private Label lb_current_U_uint;
        private Label lb_time_fadetime;
        private Button bt_scanport;
        private GroupBox groupBox_midnight;
        private Label lb_ptma_uint;
        private Label lb_ontime_uint;
        private TextBox tb_ontime;
        private TextBox tb_ptma;
        private Label lb_refdays_uint;
        private NumericUpDown numericUpDown_refDay;
        private Label lb_ptma;
        private Label lb_powerontime;
        private Label label_refdays;
        private GroupBox groupBox_traditional_timing_program;
        private Label label13;
        /// <summary>
        /// dateTimePicker1 is public, unlike its sibling pickers, so code outside the form can
        /// reach it.
        /// </summary>
        public DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker7;
        private DateTimePicker dateTimePicker6;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker4;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker2;
        private Label label64;
        private Label label55;
        private Label label62;
        private Label label60;
        private Label label58;
        private Label label53;
        private Label label52;
        private DateTimePicker dt_midnight;
        private Label label1_power;
        private Label label_baifenhao8;
        private NumericUpDown numericUpDown_time_ctr_P7;
        private Label label_baifenhao7;
        private NumericUpDown numericUpDown_time_ctr_P6;
        private Label lb_midnight;
        private Label label_baifenhao6;
        private NumericUpDown numericUpDown_time_ctr_P5;
        private Label label_baifenhao5;
        private NumericUpDown numericUpDown_time_ctr_P4;
        private Label label_baifenhao4;
        private NumericUpDown numericUpDown_time_ctr_P3;
        private Label label_baifenhao3;
        private NumericUpDown numericUpDown_time_ctr_P2;
        private Label label_baifenhao2;
        private NumericUpDown numericUpDown_time_ctr_P1;
        /// <summary>
        /// Public like dateTimePicker1, so other classes can read or draw on this chart.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart chart_timing;
        private Label lb_pwm_1000;
        private TextBox tb_thousand_ratio;
        private Label label25;
        private GroupBox gp_adjustPWM;
        private Panel panel_main_menu;
        private TextBox tb_softversion;
        private Label lb_softversion;
        private Label lb_jobs;
        private TextBox tb_jobs;
        private Button button_load_to_scslq;
        private Label label41;
        private CheckBox cb_constantpower;
        private NumericUpDown maxpo1;
        private Label label_A;
        private Label lb_setIo1;
        private ComboBox comboBox_model;
        private Label label_product_model;
        private Button button_read_driver;
        private Button button_save_configure;
        private Button button_import_configure;
        private Button button_restore_defaults;
        private Button button_configure_param;
        private Label lb_dimtype;
        private Panel panel_operation;
        private Label lb_setpo1;
        private NumericUpDown Iset1;
        private NumericUpDown Iset3;
        private Label lb_setpo3;
        private Label label17;
        private NumericUpDown maxpo3;
        private Label label18;
        private Label lb_setIo3;
        private NumericUpDown Iset2;
        private Label lb_setpo2;
        private Label label6;
        private NumericUpDown maxpo2;
        private Label label7;
        private Label lb_setIo2;
        /// <summary>
        /// Both are Windows Forms timers, so their Tick handlers also run on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private ComboBox cb_fadetime;
        private TabPage tp_adjustDimLine;
        private GroupBox gp_adjustDimLine;
        /// <summary>
        /// Eleven DimLine boxes, counting tb_DimLine1 declared below, and eleven voltage boxes from
        /// tb_05V to tb_10V.
        /// </summary>
        private TextBox tb_DimLine2;
        private TextBox tb_DimLine3;
        private TextBox tb_DimLine4;
        private TextBox tb_DimLine5;
        private TextBox tb_DimLine6;
        private TextBox tb_DimLine7;
        private TextBox tb_DimLine8;
        private TextBox tb_DimLine9;
        private TextBox tb_DimLine10;
        private TextBox tb_DimLine11;
        private Button bt_readDimLine;
        private Button bt_adjustDimLine;
        private TextBox tb_DimLine1;
        private TextBox tb_05V;
        private TextBox tb_1V;
        private TextBox tb_2V;
        private TextBox tb_3V;
        private TextBox tb_4V;
        private TextBox tb_5V;
        private TextBox tb_6V;
        private TextBox tb_7V;
        private TextBox tb_8V;
        private TextBox tb_9V;
        private TextBox tb_10V;
        private ContextMenuStrip contextMenuStrip1;
        private CheckBox autoSet;
        private TabPage tp_switch;
        private GroupBox gb_Switch;
        private Label lb_switchOut3;
        private Label lb_switchOut2;
        private Label lb_switchOut1;
        private Label label166;
        private Label label165;
        private Label label164;
        private Label lb_switch3;
        private Label lb_switch2;
        private Label lb_switch1;
        private NumericUpDown nud_switchout3;
        private NumericUpDown nud_switchout2;
        private Button bt_readswitch;
        private Button bt_setswitch;
        private CheckBox cb_enable_switch;
        private Label lb_switch4;
        private Label lb_switchOut4;
        private Label label5;
        private NumericUpDown nud_switchout4;
        private CheckBox cb_enable_light;
        private NumericUpDown nud_lighton;
        private NumericUpDown nud_lightoff;
        private Label label19;
        private Label label16;
        private Label lb_light_on;
        private Label lb_light_off;
        private NumericUpDown nud_lightdelay;
        private Label lb_light_delay;
        private Label label20;
        private GroupBox gb_dimline;
        private BindingSource bindingSource1;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread. Controls may only be touched
        /// from ProgressChanged or RunWorkerCompleted, or through Invoke.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgTransWorker;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private NumericUpDown nud_switchout1;
        private ComboBox cbox_dimtype;
        private Label lb_switchOut5;
        private Label label21;
        private NumericUpDown nud_switchout5;
        private Label lb_switch5;
        /// <summary>
        /// A ValueCollection is a live view over its dictionary's values, so it reflects later
        /// changes to that dictionary. Modifying the dictionary while enumerating the view throws
        /// InvalidOperationException.
        /// </summary>
        private Dictionary<string, TH_Base>.ValueCollection listTagHandler;
        private Dictionary<string, TH_Base> TagList;
        #endregion
        #region NFC
        /// <summary>
        /// MISC_DAT_BADDR, ADJ_RA_BADDR, ADJ_RB_BADDR and ADJ_RC_BADDR are spaced 25, 15 and 25
        /// apart. All of them stay below NFC_REGINLEN; the last, 66, leaves 34 up to 100.
        /// </summary>
        public const byte NFC_REGINLEN = 100;
        public const byte MISC_DAT_BADDR = 1;
        public const byte ADJ_RA_BADDR = 26;
        public const byte ADJ_RB_BADDR = 41;
        public const byte ADJ_RC_BADDR = 66;
        public const byte CMD_POS = 2;
        public const byte CMD_CRC = 6;

        /// <summary>
        /// A private VID and PID pair, separate from the VID and PID declared for HID downloads.
        /// bFEIGConnected starts false.
        /// </summary>
        private const int wFEIGVID = 0x0AB1;
        private const int wFEIGPID = 0x0003;
        private bool bFEIGConnected = false;

        /// <summary>
        /// USBPort is null until created. USBDevPropList starts empty but not null.
        /// </summary>
        private USBClassLibrary.USBClass USBPort;
        private List<USBClass.DeviceProperties> USBDevPropList = new List<USBClass.DeviceProperties>();
        #endregion

        #region 下载bit文件和执行
        /// <summary>
        /// HID packets are 64 bytes. VID and PID here are separate from wFEIGVID and wFEIGPID.
        /// </summary>
        public const int HIDPACKSIZE = 64;
        private const int VID = 0x413D;
        private const int PID = 0x2107;

        /// <summary>
        /// hidDeviceCount starts at 0, fName at null and isFileHaveName at false.
        /// </summary>
        int hidDeviceCount;
        string fName;
        private bool isFileHaveName;
        /// <summary>
        /// The initial folder path kept as a plain string.
        /// </summary>
        private string lastPath = @"C:\Users\Public";

        /// <summary>
        /// Null until a file is opened for reading.
        /// </summary>
        private BinaryReader brFile;
        /// <summary>
        /// 1024 × 2 = 2048 bytes, which is 32 times HIDPACKSIZE and twice the size of bin_buf.
        /// </summary>
        private byte[] CHUNKBUF = new byte[1024 * 2];
        #endregion
    }
}
