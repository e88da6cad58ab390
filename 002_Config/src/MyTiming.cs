/*
 * Models an eight-step dimming schedule edited through a list of date pickers (Lth) and a list of
 * numeric level inputs (Ltr), turns it into minute offsets and levels, and plots it on a chart.
 * draw runs a fixed sequence: tx2rtd_timing reads the controls into ttd and rtd1, compute uses the
 * selected timing mode to find the level at an offset point and, in midnight mode, at the midnight
 * picker, and line_td plots the step line and midnight marker. Fields such as curx, mnx, lcury,
 * lmny and last_index carry results between these steps. init, update_dtx and update_midnight keep
 * picker times ordered and aligned to today.
 */
namespace Config
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    internal class MyTiming
    {
        /// <summary>
        /// dt1l to dt7l cache the times of pickers 1 to 7; dt0l and dt8l are outer bounds built by
        /// getdtp0 for clamping pickers 1 and 7.
        /// </summary>
        private DateTime dt0l = new DateTime();
        private DateTime dt1l = new DateTime();
        private DateTime dt2l = new DateTime();
        private DateTime dt3l = new DateTime();
        private DateTime dt4l = new DateTime();
        private DateTime dt5l = new DateTime();
        private DateTime dt6l = new DateTime();
        private DateTime dt7l = new DateTime();
        private DateTime dt8l = new DateTime();
        /// <summary>
        /// Midnight picker value, realigned to today by init.
        /// </summary>
        private DateTime dtmn = new DateTime();
        /// <summary>
        /// Receives dt0l in getdtp0.
        /// </summary>
        private DateTimePicker dateTimePicker0 = new DateTimePicker();
        /// <summary>
        /// Full-scale current that getRMax divides Iset1 by.
        /// </summary>
        public float ed_I;
        /// <summary>
        /// Lth holds DateTimePickers and Ltr NumericUpDowns, indexed 0 to 7 in step order; every
        /// access casts entries to those types.
        /// </summary>
        public ArrayList Lth = new ArrayList();
        public ArrayList Ltr = new ArrayList();
        /// <summary>
        /// First step index of the schedule; index 0 serves as the time origin for ttd.
        /// </summary>
        private int idsta = 1;
        /// <summary>
        /// Y axis maximum in mA mode.
        /// </summary>
        private int irated;
        public System.Resources.ResourceManager MfRs;
        public TextBox rmin;
        private decimal[] rtd1 = new decimal[20];
        private decimal[] rtd2 = new decimal[20];
        private decimal[] rtd3 = new decimal[20];
        private decimal[] rtd4 = new decimal[20];
        public TextBox poth;
        public TextBox ptma;
        public ComboBox cb_timingtype;
        public DateTimePicker midnight;
        public ComboBox dimCurve;
        public NumericUpDown Iset1;
        /// <summary>
        /// Step times in minutes from the midnight before picker 0, so steps past midnight exceed
        /// 1440.
        /// </summary>
        private decimal[] ttd = new decimal[20];
        private int Timing_Len_Max = 8;
        /// <summary>
        /// Level at the current point and at virtual midnight, indexed by id - 1.
        /// </summary>
        private double[] lcury = new double[8];
        private double[] lmny = new double[8];
        /// <summary>
        /// OADate x positions of the current point and the midnight marker.
        /// </summary>
        private double curx;
        private double mnx;
        /// <summary>
        /// Segment index last used by a check-mode getYval lookup; 255 matches no segment.
        /// </summary>
        private int last_index;
        public static Window_LED_Programer iUI;
        /// <summary>
        /// When false, cmpDatetime accepts edits without clamping.
        /// </summary>
        private bool bcheckdt = false;
        /// <summary>
        /// Selects mA labels and axis instead of percent.
        /// </summary>
        private bool bma = false;
        /// <summary>
        /// Last point accepted by isRepeat; it persists across drawTim calls.
        /// </summary>
        double xr;
        double yr;


        public MyTiming()
        {
            
        }

        /// <summary>
        /// Total span in minutes from step 1 to step 7, e.g. ttd values 1080 and 1800 give 720.
        /// </summary>
        private decimal getptm(decimal[] tm)
        {
            return tm[Timing_Len_Max - 1] - tm[idsta];
        }


        /// <summary>
        /// Fills ttd1 with step minutes and rtd1 with levels for all eight steps, reading the
        /// controls on each call so current edits are used.
        /// </summary>
        private void tx2rtd_timing(decimal[] ttd1, decimal[] rtd1, int id)
        {
            DateTime dt1=new DateTime();
            DateTime dtca=new DateTime();
            decimal d_min;
            int i;
            NumericUpDown nud1;
            DateTimePicker dtp;
            Byte bmin = (byte)Math.Round(Convert.ToDouble(rmin.Text), 0, MidpointRounding.AwayFromZero);

            for (i = 0; i < Timing_Len_Max; i++)
            {
                dtp = (DateTimePicker)Lth[i];
                nud1 = (NumericUpDown)Ltr[i];
                dt1 = dtp.Value;
                if (i == 0)
                {
                    dtca = dt1;
                    // Step 0 fixes the origin as minutes since its own midnight, e.g. 18:00 gives
                    // 1080.
                    ttd1[0] = (decimal)(dtca.Hour * 60 + dtca.Minute);
                }
                else
                {
                    // Later steps add their distance from step 0, so 02:00 on the next day gives
                    // 1080 + 480 = 1560; getMinute truncates fractional minutes.
                    ttd1[i] = (decimal)getMinute(dt1, dtca) + ttd1[0];
                }

                d_min = nud1.Value;
                // Nonzero levels below the minimum are raised to it, e.g. 3 with minimum 5 becomes
                // 5; zero stays zero.
                if ((d_min < bmin) && (d_min > 0))
                {
                    d_min = bmin;
                }
                rtd1[i]=getYval(d_min, id);
            }
            return;
        }

        /// <summary>
        /// Converts Iset1 to a 10-bit fraction of ed_I and back to percent: Iset 350 with ed_I 700
        /// gives 512 of 1023, about 50.05; a ratio of 1.2 gives 1228, capped to 1023, so 100.
        /// </summary>
        public double getRMax()
        {
            float Iset = (float)Convert.ToDouble(Iset1.Value);
            ushort setm = (ushort)Math.Round(1023 * (Iset / ed_I));
            if (setm > 1023) setm = 1023;
            float y_max = setm / 1023f * 100;

            return y_max;
        }

        /// <summary>
        /// Returns the level unchanged; id does not affect the result.
        /// </summary>
        private decimal getYval(decimal tr, int id)
        {
            return tr;

        }
        
        //获取两小时间的差有多少分钟
        private int getMinute(DateTime date2, DateTime date1)
        {
            // Truncates toward zero, so 89.9 minutes counts as 89 and a negative span stays
            // negative.
            return (int)(date2 - date1).TotalMinutes;
        }
        //里面会调用 display
        private void compute(decimal[] ttd1, decimal[] rtd, int id)
        {
            DateTime dtx=new DateTime() ;
            DateTime dtca = new DateTime();
            decimal curx1,mnx1;
            decimal ptm;

            double cur=0,mn=0;
            string item;

            // Zero matches no segment, so the first check-mode getYval below always loads a level.
            last_index = 0;

            getdtx(out dtca, 0);
            try
            {
                // dtca becomes the time of step 1, the start of the schedule.
                getdtx(out dtca, idsta);
                item= (string)cb_timingtype.SelectedItem;
                // Timing mode: the current point lies poth minutes after step 1.
                if ((item=="传统定时")||(item=="Timing"))
                {
                    curx1 = (decimal)(Convert.ToUInt16(poth.Text));
                    dtx = dtca.AddMinutes((double)curx1);
                    curx = dtx.ToOADate();
                    curx1 = getXval(ttd1, dtx, dtca, curx);
                    cur = getYval(ttd1, curx1, true, rtd);
                }
                else if ((item=="虚拟午夜调光")|| ((item == "Virtual_Midnight")))
                {
                    // Virtual midnight: a ptma value below four fifths of the span is replaced by
                    // the full span, then halved and negated, so the current point starts half
                    // that window before midnight; e.g. span 720 and ptma 600 (not below 576) give
                    // -300, so midnight 00:00 yields 19:00 plus poth.
                    ptm = getptm(ttd1);
                    decimal ptm2 = ptm * 4 / 5;
                    mnx1 = (decimal)(Convert.ToUInt16(ptma.Text));
                    if(mnx1<ptm2) mnx1 = ptm;
                    mnx1 = (decimal)((int)(mnx1 / 2 * -1));
                    dtx = midnight.Value;
                    
                    // A midnight earlier than step 1 is moved to the next day and written back to
                    // the picker.
                    if(dtx.ToOADate()<dtca.ToOADate())
                    {
                        dtx = dtx.AddDays(1);
                        midnight.Value = dtx;
                    }
                    dtx = dtx.AddMinutes((double)mnx1);
                    curx1 = (decimal)(Convert.ToUInt16(poth.Text));
                    dtx = dtx.AddMinutes((double)curx1);
                    curx = dtx.ToOADate();
                    curx1 = getXval(ttd1, dtx, dtca, curx);
                    cur = getYval(ttd1, curx1, true, rtd);

                    // The midnight level is looked up without the last_index check, so it always
                    // comes from rtd.
                    dtx = midnight.Value;
                    mnx = dtx.ToOADate();
                    curx1 = getXval(ttd1, dtx, dtca, mnx);
                    mn = getYval(ttd1, curx1, false, rtd);
                }
                else if ((item == "自适应")|| (item == "Self_Adaption"))
                {
                    // Self-adaption: getCurx sets dtx and returns its OADate.
                    curx= getCurx(ttd1,ref dtx ,dtca);
                    curx1 = getXval(ttd1, dtx, dtca, curx);
                    cur = getYval(ttd1, curx1, true, rtd);
                }
                else
                {
                    // Other selections leave cur and mn at zero.
                    curx1 = 0;
                }

                // A parse failure from Convert.ToUInt16 on poth or ptma skips these writes.
                lcury[id-1] = cur;
                lmny[id-1] = mn;
            }
            catch(Exception ex)
            {
                Debug.Write(ex.Message);
            }

        }
        //自适应算法，根据跨度，调整曲线形状
        private double getCurx(decimal[] ttd1, ref DateTime date, DateTime date0)
        {
            // Compresses the step offsets into a window of ptm4 minutes, finds which compressed
            // segment the poth offset falls in, scales the offset by ptm / ptm2 and returns that
            // time after step 1 as an OADate; it also sets date and the curx field.
            decimal ptm,ptm4,ptm2,pofs;
            decimal[] ttd2 = new decimal[20];
            //ptm为总的时间跨度
            ptm = getptm(ttd1);
            ptm4 = ptm * 4 / 5;
            ptm2 = (decimal)Convert.ToUInt16(ptma.Text);
            // A zero ptma counts as the full span, which also keeps the division by ptm2 below
            // away from zero.
            if (ptm2 == decimal.Zero) ptm2 = ptm;
            // ptm4 becomes ptma when ptma exceeds four fifths of the span, otherwise the full
            // span; e.g. span 600 and ptma 500 give 500.
            if (ptm2 > ptm4) ptm4 = ptm2;
            else ptm4 = ptm;
            for (int i=2;i< Timing_Len_Max; i++)
            {
                // Scaled offset from step 1, truncated: 300 minutes with window 500 of 600 becomes
                // 250.
                ttd2[i] = (decimal)((int)((ttd1[i] - ttd1[1]) * ptm4 / ptm));
            }
            ttd2[1] = decimal.Zero;
            //pofs为偏移量
            pofs = (decimal)Convert.ToUInt16(poth.Text);
            // Segment search over the scaled offsets; an offset outside every segment is used
            // unscaled.
            for(int i = 1; i < Timing_Len_Max-1; i++)
            {
                if (pofs >= ttd2[i] && pofs < ttd2[i + 1])
                {
                    // E.g. offset 260 with span 600 and ptma 500 becomes 312.
                    pofs = pofs * ptm / ptm2;
                    // Rounding to whole minutes happens only below step i's real offset; otherwise
                    // the fractional value goes to AddMinutes.
                    if (pofs < ttd1[i] - ttd1[1])
                    {
                       pofs= Math.Round(pofs, 0, MidpointRounding.AwayFromZero);
                    }
                    break;
                }
            }
            
            date = date0.AddMinutes((double)pofs);
            curx = date.ToOADate();

            return curx;
        }
        private decimal getXval(decimal[] ttd1, DateTime date, DateTime date0, double curx)
        {
            // Maps a time to the ttd minute scale: minute of day, plus 1440 when it is before step
            // 0's clock time yet curx is later than date0, e.g. 01:30 after an 18:00 start gives
            // 90 + 1440 = 1530.
            decimal curx1;
            curx1 = (decimal)(date.Hour * 60 + date.Minute);
            if ((curx1 < ttd1[0]) && (curx > date0.ToOADate()))
            {
                curx1 = curx1 + 1440;
            }

                return curx1;

        }
        //显示调光电流，根据横轴的时间
        private double getYval(decimal[] ttd1, decimal x, bool bcheck, decimal[] rtd)
        {

            // Finds the step whose interval holds x and returns its level rounded to one decimal:
            // x at or before step 1 takes rtd[1], x in [ttd1[i-1], ttd1[i]) takes rtd[i-1], and x
            // at or past step 7 takes rtd[7]; e.g. steps at 1200 and 1440 around x 1300 select the
            // step starting at 1200.
            decimal level;

            int i0;
            // In check mode level stays 100 when the found segment equals last_index, so a
            // repeated lookup of the same segment returns 100 rather than its level.
            level = 100;

            for (i0 = idsta; i0 < Timing_Len_Max; i0++)
            {
                if(x <= ttd1[idsta])
                {
                    if (bcheck)
                    {
                    if (last_index != idsta)
                    {
                            last_index = idsta;
                            level = rtd[last_index];
                        }
                    }
                    else
                    {
                        level = rtd[idsta];
                    }
                    break;
                }
                if (x < ttd1[i0] & x >= ttd1[i0-1])
                {
                    if (bcheck)
                    {
                        if (last_index != i0-1)
                        {
                            last_index = i0-1;
                            level = rtd[last_index];
                        }
                    }
                    else
                    {
                        level = rtd[i0 - 1];
                    }
                    break;
                }
            }
            // The loop ran out: x is at or beyond the last step.
            if (i0 == Timing_Len_Max)
            {
                if (bcheck)
                {
                    if (last_index != i0-1)
                    {
                        last_index = i0-1;
                        level = rtd[last_index];
                    }
                }
                else
                {
                    level = rtd[i0 - 1];
                }
            }
            level = Math.Round(level, 1, MidpointRounding.AwayFromZero);

            return (double)level;
        }



        /// <summary>
        /// Plots the rtd1 step line into series sTim1 and the midnight marker into smn1; both named
        /// series must exist in the chart.
        /// </summary>
        private void line_td(Chart chart, ArrayList Lth, int len)
        {
            drawTim(chart, "sTim1", Lth, rtd1, len, 1);
            drawSmn(chart, "smn1",  1);
            return;
        }

        /// <summary>
        /// Replots the marker series as a single point at (mnx, lmny) only in virtual midnight
        /// mode; in other modes the series is left empty.
        /// </summary>
        private void drawSmn(Chart chart, string str, int id)
        {
            Series series = chart.Series.FindByName(str);
            series.ChartType = SeriesChartType.Point;
            series.XValueType = ChartValueType.Time;
            series.BorderWidth = 2;
            series.ShadowOffset = 1;
            series.Points.Clear();
            string item = (string)cb_timingtype.SelectedItem;
            if (item != null)
            {
                if ((item == "虚拟午夜调光") || (item == "Virtual_Midnight"))
                {
                    DataPoint di = new DataPoint(mnx, lmny[id - 1]);
                    series.Points.Add(di);
                    series.MarkerSize = 4;
                    if (bma)
                    {
                        series.ToolTip ="V"+id.ToString()+ " : #VALX #VALYmA";
                        series.Label = "#VALmA";
                    }
                    else
                    {
                        series.ToolTip = "V" + id.ToString() + " : #VALX #VALY%";
                    }
                }
            }


        }

        /// <summary>
        /// Plots the current point; curx is first capped at x2, and the cap is kept in the field.
        /// </summary>
        private void drawScur(Chart chart, string str, int id, double x2)
        {
            Series series = chart.Series.FindByName(str);
            series.ChartType = SeriesChartType.Point;
            series.XValueType = ChartValueType.Time;
            series.BorderWidth = 2;
            series.ShadowOffset = 1;
            series.Points.Clear();
            if (x2 < curx) curx = x2;
            DataPoint di = new DataPoint(curx, lcury[id - 1]);
            series.Points.Add(di);
            series.MarkerSize = 4;
            if (bma)
            {
                series.ToolTip = "V" + id.ToString() + " : #VALX #VALYmA";
                series.Label = "#VALmA";
            }
            else
            {
                series.ToolTip = "V" + id.ToString() + " : #VALX #VALY%";
            }
        }

        /// <summary>
        /// Rebuilds a step-line series from pickers 1 to len-1 and levels yy1, adds a closing
        /// point, sets the X axis range and interval, and returns the closing point's OADate.
        /// </summary>
        private double drawTim(Chart chart, string str, ArrayList Lth, decimal[] yy1, int len, int id)
        {
            DateTime dt=new DateTime();
            DateTime dtf=new DateTime();
            double curmin, curmax = 0;
            DataPoint di;
            int p0;

            double ydb1 = 0;
            double tmdb = 0;
            Series series = chart.Series.FindByName(str);
            series.ChartType = SeriesChartType.StepLine;
            series.BorderWidth = 2;
            series.ShadowOffset = 1;
            series.MarkerSize = 4;
            if (bma)
            {
                series.ToolTip = "V" + id.ToString() + " : #VALX #VALYmA";
                series.Label = "#VALmA";
            }
            else
            {
                series.ToolTip = "V" + id.ToString() + " : #VALX #VALY%";
            }

            series.XValueType = ChartValueType.Time;
            curmin = 0;
            series.Points.Clear();
            p0 = 0;

            for (int i = 1; i < len; i++)
            {

                    DateTimePicker dtp=(DateTimePicker)Lth[i];
                    dt = dtp.Value;
                    
                    if(i==1)
                    {
                        dtf=dt;
                    }

                    ydb1 = (double)yy1[i];
                    tmdb = dt.ToOADate();
                    // Consecutive duplicate points are skipped; see isRepeat.
                    if(!isRepeat(tmdb,ydb1))
                    {
                        
                        di= new DataPoint(tmdb, ydb1);
                        series.Points.Insert(p0++, di);

                        if(i==1)
                        {
                            curmin =tmdb;
                            curmax = tmdb;

                        }
                        else
                        {

                            if (curmin > tmdb) curmin = tmdb;
                            if (curmax< tmdb) curmax = tmdb;
                        }
                    }


                

            }
            // The closing point extends the last level by one hour when the first-to-last span has
            // a nonzero hours component, otherwise by one minute, e.g. 18:00 to 06:00 next day
            // ends at 07:00; it moves back a day when the span's day component is one.
            TimeSpan ts;
            ts = dt.Subtract(dtf);
            if (ts.Hours > 0)
            {
                dt = dt.AddHours(1);
            }
            else
            {
                dt = dt.AddMinutes(1);
            }
            if(ts.Days==1)
            {
                dt = dt.AddDays(-1);
            }


            curmax = dt.ToOADate();
            di = new DataPoint(curmax, ydb1);
            series.Points.Insert(p0++, di);
            // The axis starts early enough to include the current point curx.
            if (curx < curmin) curmin = curx;
            ChartArea chartArea = chart.ChartAreas.FindByName("ChartArea1");
            
            chartArea.AxisX.Maximum = curmax;
            chartArea.AxisX.Minimum = curmin;
            if (bma)
            {
                chartArea.AxisY.Maximum = irated;
                chartArea.AxisY.Title = "Current(mA)";
            }


            // The span is recomputed after the closing point is added, so the axis unit follows
            // the extended range.
            ts = dt.Subtract(dtf);
            if (ts.Hours > 0)
            {
                chartArea.AxisX.IntervalType = DateTimeIntervalType.Hours;
            }
            else
            {
                chartArea.AxisX.IntervalType = DateTimeIntervalType.Minutes;
            }
            chartArea.AxisX.Interval = 1;


            return curmax;

        }

        /// <summary>
        /// Reports whether (x, y) equals the last accepted point; otherwise stores it as the new
        /// reference, so only consecutive duplicates are caught.
        /// </summary>
        bool isRepeat(double x, double y)
        {
            bool lr = false;
            if ((x == xr) && (y == yr))
            {
                lr = true;
            }
            else
            {
                xr = x;
                yr = y;
            }
            return lr;
        }



        /// <summary>
        /// The order matters: compute reads ttd and rtd1 filled by tx2rtd_timing, and drawing uses
        /// curx, mnx and lmny set by compute. Always returns true.
        /// </summary>
        public bool draw(Chart chart)
        {
            tx2rtd_timing(ttd, rtd1,1);
            compute(ttd, rtd1,1);
            line_td(chart, Lth, Timing_Len_Max);
            return true;
        }

        /// <summary>
        /// Disables editing of steps 1 to 7; step 0's controls are left as they are. Errors such as
        /// a short list are only written to Debug output.
        /// </summary>
        internal void disable()
        {
            try
            {
                NumericUpDown nud1;
                DateTimePicker dtp;
                int i0;
                for (i0 = idsta; i0 < Timing_Len_Max; i0++)
                {
                    dtp = (DateTimePicker)Lth[i0];
                    dtp.Enabled = false;
                    nud1 = (NumericUpDown)Ltr[i0];
                    nud1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
            }

        }

        /// <summary>
        /// Shifts steps 1 to 7 and the midnight picker by the same whole number of days so step 1
        /// falls on today while their gaps stay, then rebuilds the outer bounds and writes the
        /// times back.
        /// </summary>
        internal void init()
        {
            DateTime dtx = System.DateTime.Now.Date;
            double ts0;

            getdtx(out dt1l, 1);
            getdtx(out dt2l, 2);
            getdtx(out dt3l, 3);
            getdtx(out dt4l, 4);
            getdtx(out dt5l, 5);
            getdtx(out dt6l, 6);
            getdtx(out dt7l, 7);
            dtmn = midnight.Value.AddSeconds((double)dt1l.Second);

            // E.g. step 1 dated three days ago gives ts0 = 3.
            ts0=getday(dtx, dt1l);

            dt2l = dt2l.AddDays(ts0);
            dt3l = dt3l.AddDays(ts0);
            dt4l = dt4l.AddDays(ts0);
            dt5l = dt5l.AddDays(ts0);
            dt6l = dt6l.AddDays(ts0);
            dt7l = dt7l.AddDays(ts0);
            dtmn = dtmn.AddDays(ts0);
            dt1l = dt1l.AddDays(ts0);

            
            getdtp0();

            setdtx(dt1l, 1);
            setdtx(dt2l, 2);
            setdtx(dt3l, 3);
            setdtx(dt4l, 4);
            setdtx(dt5l, 5);
            setdtx(dt6l, 6);
            setdtx(dt7l, 7);

            midnight.Value =dtmn;

            // 255 matches no segment, so the next check-mode getYval lookup loads a level.
            last_index = 255;
        }

        internal void reset()
        {
            // Forces the next check-mode getYval lookup to load a level.
            last_index = 255;
        }

        /// <summary>
        /// Lower bound is step 7's hour minus 23 hours, e.g. 06:30 gives 07:00 the previous day;
        /// upper bound is step 1's hour plus 23 hours. update_dtx clamps steps 1 and 7 against
        /// these.
        /// </summary>
        private void getdtp0()
        {
            DateTime dt = new DateTime(dt7l.Year, dt7l.Month, dt7l.Day, dt7l.Hour, 0, 0);
            dt0l = dt.AddHours(-23);
            dateTimePicker0.Value = dt0l;
            dt = new DateTime(dt1l.Year, dt1l.Month, dt1l.Day, dt1l.Hour, 0, 0);
            dt8l = dt.AddHours(23);
        }

        /// <summary>
        /// Whole days from dt2's date at midnight to dt, truncated toward zero.
        /// </summary>
        private double getday(DateTime dt, DateTime dt2)
        {
            DateTime dt1 = new DateTime(dt2.Year, dt2.Month, dt2.Day, 0, 0, 0);
            TimeSpan ts = dt.Subtract(dt1);
            return ts.Days;
        }

        /// <summary>
        /// Sets midnight halfway between step 1 and step 7, e.g. 18:00 and 06:00 next day give
        /// 00:00. The span's day component is dropped and the halving truncates, so a span of
        /// exactly 24 hours puts midnight at step 1.
        /// </summary>
        internal void update_midnight()
        {
            int minutes = 0;
            
            DateTime dt0;
            getdtx(out dt0, 1);

            DateTime dt1;
            getdtx(out dt1, 7);

            TimeSpan ts2 = dt1-dt0;

            ts2 = new TimeSpan(ts2.Hours, ts2.Minutes, ts2.Seconds);
            minutes = ts2.Hours * 60 + ts2.Minutes;
            minutes = minutes / 2;
            ts2 = new TimeSpan(minutes / 60, minutes % 60, 0);

            midnight.Value = dt0+ ts2;



        }

        /// <summary>
        /// x indexes Lth, 0 to 7.
        /// </summary>
        private void getdtx(out DateTime dtx, int x)
        {
            DateTimePicker dtp = (DateTimePicker)Lth[x];
            dtx = dtp.Value;
        }
        //把设置timelist的描述放在这里
        private void setdtx(DateTime dtx, int x)
        {
            DateTimePicker dtp = (DateTimePicker)Lth[x];
            dtp.Value = dtx;
        }

        /// <summary>
        /// Validates an edited picker against its neighbours dt1 and dt2 and returns the time to
        /// store; dti is the previously stored time.
        /// </summary>
        public DateTime cmpDatetime(DateTimePicker dtp, DateTime dt1, DateTime dt2, DateTime dti)//比较时间
        {

                //获取DateTimePicker的时间
                DateTime dt0 = dtp.Value;

            int Min;
            int Max;
            //获取dt1与dt0的时间差
            
            Min = getMinute(dt0, dt1);
            Max = getMinute(dt2, dt0);
            // With checking off, dti is returned and the picker keeps its edited value.
            if (!bcheckdt)
            {
                return dti;
            }
            else
            {
                // A change from hour 23 to hour 0 on the same date is taken as crossing midnight,
                // so the picker moves to the next day; the reverse moves it back a day.
                if ((dti.Hour) == 23 && (dt0.Hour) == 0 && dti.Day == dt0.Day)
                {
                    dt0 = dt0.AddDays(1);
                    dtp.Value = dt0;
                }
                else if ((dti.Hour) == 0 && (dt0.Hour) == 23 && dti.Day == dt0.Day)
                {
                    dt0 = dt0.AddDays(-1);
                    dtp.Value = dt0;
                }
                else
                {
                    // Otherwise the time is clamped between the neighbours, using spans measured
                    // before any change; getMinute truncation lets a gap under a minute pass.
                    if (Min < 0)//输入的时间比之前的时间还小
                    {
                        //获取之前的时间
                        dt0 = dt1;
                        //将其赋给dt0
                        dtp.Value = dt0;
                    }
                    if (Max < 0)//输入的时间，比之后的时间还大
                    {
                        //修改为之后的时间
                        dt0 = dt2;
                        dtp.Value = dt0;
                    }
                }



                return dt0;//返回当前（dtp）的时间
            }
        }

        /// <summary>
        /// Checks picker p against its stored neighbours and saves the result; step 1 is bounded
        /// below by dt0l and step 7 above by dt8l, and a change to step 7 also recomputes both
        /// bounds.
        /// </summary>
        internal void update_dtx(int p)
        {
            switch (p)
            {
                case 1:
                    dt1l = cmpDatetime((DateTimePicker)Lth[1], dt0l, dt2l, dt1l);
                    break;
                case 2:
                    dt2l = cmpDatetime((DateTimePicker)Lth[2], dt1l, dt3l, dt2l);
                    break;
                case 3:
                    dt3l = cmpDatetime((DateTimePicker)Lth[3], dt2l, dt4l, dt3l);
                    break;
                case 4:
                    dt4l = cmpDatetime((DateTimePicker)Lth[4], dt3l, dt5l, dt4l);
                    break;
                case 5:
                    dt5l = cmpDatetime((DateTimePicker)Lth[5], dt4l, dt6l, dt5l);
                    break;
                case 6:
                    dt6l = cmpDatetime((DateTimePicker)Lth[6], dt5l, dt7l, dt6l);
                    break;
                case 7:
                    dt7l = cmpDatetime((DateTimePicker)Lth[7], dt6l, dt8l, dt7l);
                    getdtp0();
                    break;
                default:
                    break;
            }
        }

    }
}
