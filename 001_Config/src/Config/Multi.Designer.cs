namespace Config
{
    partial class Multi
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Multi));
            this.bt_read_driver = new System.Windows.Forms.Button();
            this.bt_scanport = new System.Windows.Forms.Button();
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.lb_log = new System.Windows.Forms.Label();
            this.bt_language = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_read_driver
            // 
            this.bt_read_driver.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bt_read_driver.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bt_read_driver, "bt_read_driver");
            this.bt_read_driver.ForeColor = System.Drawing.Color.Black;
            this.bt_read_driver.Name = "bt_read_driver";
            this.bt_read_driver.UseVisualStyleBackColor = false;
            this.bt_read_driver.Click += new System.EventHandler(this.bt_read_driver_Click);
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
            // comboBox_com
            // 
            this.comboBox_com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_com.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_com, "comboBox_com");
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.SelectedIndexChanged += new System.EventHandler(this.comboBox_com_SelectedIndexChanged);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 2400;
            this.serialPort1.ReadBufferSize = 1024;
            this.serialPort1.ReadTimeout = 100;
            this.serialPort1.WriteBufferSize = 1024;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lb_log
            // 
            resources.ApplyResources(this.lb_log, "lb_log");
            this.lb_log.Name = "lb_log";
            // 
            // bt_language
            // 
            resources.ApplyResources(this.bt_language, "bt_language");
            this.bt_language.Name = "bt_language";
            this.bt_language.UseVisualStyleBackColor = true;
            this.bt_language.Click += new System.EventHandler(this.bt_language_Click);
            // 
            // Multi
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bt_language);
            this.Controls.Add(this.lb_log);
            this.Controls.Add(this.bt_read_driver);
            this.Controls.Add(this.bt_scanport);
            this.Controls.Add(this.comboBox_com);
            this.Name = "Multi";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Multi_FormClosing);
            this.Load += new System.EventHandler(this.Multi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }






        #endregion
        private System.Windows.Forms.Button bt_read_driver;
        private System.Windows.Forms.Button bt_scanport;
        private System.Windows.Forms.ComboBox comboBox_com;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.IO.Ports.SerialPort serialPort2;
        private System.Windows.Forms.Label lb_log;
        private System.Windows.Forms.Button bt_language;
    }
}
