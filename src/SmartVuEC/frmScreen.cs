/*
 * Polls the connected device once a second and plots the engine speed and, on the AFR200 and
 * AFR201, the stepper position and the pre and post O2 values on separate chart areas. Each Timer1
 * tick reads the speed register, plus the following graph registers on the AFR models, through
 * Common.UpdateRegisters. It takes the scaled values from MyRegs, adds one point to a chart series
 * and to its PointF list, and rescales each shown Y axis from those lists. AddPoint trims the
 * series and the list together to MaxPoints. The timer starts on Load and stops on close, and the
 * close then shows the main window of the device family named by Common.myName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CYNOREN_RS232;
using NsCommon;

namespace SmartVuEC
{
    /// <summary>
    /// Speed monitor: polls the graph registers every second and plots the engine speed (and, for the AFR
    /// controllers, the stepper position and the O2 sensors) over the last minutes.
    /// </summary>
    public partial class frmScreen : Form
    {
        private static frmScreen defaultInstance;

        public static frmScreen Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmScreen();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private const int MaxPoints = 300; // 5 minutes of one point a second

        private IContainer components;
        private Label lblValues;
        public Chart chtSpeed;
        private Button cmdExit;
        private Timer Timer1;

        /// <summary>
        /// Each list pairs X = Seconds with the plotted value and mirrors its chart series;
        /// SetScale reads only these lists.
        /// </summary>
        public readonly List<PointF> SpeedPoints = new List<PointF>();
        public readonly List<PointF> StepperPoints = new List<PointF>();
        public readonly List<PointF> PreO2Points = new List<PointF>();
        public readonly List<PointF> PostO2Points = new List<PointF>();
        private int Seconds = 0;

        public frmScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmScreen));
            ChartArea chartArea1 = new ChartArea();
            ChartArea chartArea2 = new ChartArea();
            ChartArea chartArea3 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            this.components = new Container();
            this.lblValues = new Label();
            this.chtSpeed = new Chart();
            this.cmdExit = new Button();
            this.Timer1 = new Timer(this.components);
            ((ISupportInitialize)this.chtSpeed).BeginInit();
            this.SuspendLayout();
            this.lblValues.Name = "lblValues";
            componentResourceManager.ApplyResources(this.lblValues, "lblValues");
            chartArea1.Name = "Speed";
            chartArea1.AxisY.Title = componentResourceManager.GetString("chartArea1.AxisY.Title");
            chartArea1.AxisY.LabelStyle.Format = "N0";
            chartArea1.AxisX.Minimum = 0d;
            chartArea1.AxisX.Maximum = MaxPoints;
            chartArea1.AxisX.Title = componentResourceManager.GetString("chartArea1.AxisX.Title");
            chartArea1.BackColor = Color.OldLace;
            chartArea2.Name = "Stepper";
            chartArea2.AxisY.Title = componentResourceManager.GetString("chartArea2.AxisY.Title");
            chartArea2.AxisY.LabelStyle.Format = "N0";
            chartArea2.AxisX.Minimum = 0d;
            chartArea2.AxisX.Maximum = MaxPoints;
            chartArea2.BackColor = Color.OldLace;
            chartArea3.Name = "O2";
            chartArea3.AxisY.Title = componentResourceManager.GetString("chartArea3.AxisY.Title");
            chartArea3.AxisY.LabelStyle.Format = "N0";
            chartArea3.AxisX.Minimum = 0d;
            chartArea3.AxisX.Maximum = MaxPoints;
            chartArea3.BackColor = Color.OldLace;
            this.chtSpeed.ChartAreas.Add(chartArea1);
            this.chtSpeed.ChartAreas.Add(chartArea2);
            this.chtSpeed.ChartAreas.Add(chartArea3);
            legend1.Name = "Legend1";
            this.chtSpeed.Legends.Add(legend1);
            series1.Name = componentResourceManager.GetString("series1.Name");
            series1.ChartArea = "Speed";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.Maroon;
            series1.BorderWidth = 2;
            series2.Name = componentResourceManager.GetString("series2.Name");
            series2.ChartArea = "Stepper";
            series2.ChartType = SeriesChartType.Line;
            series2.Color = Color.Blue;
            series2.BorderWidth = 2;
            series3.Name = componentResourceManager.GetString("series3.Name");
            series3.ChartArea = "O2";
            series3.ChartType = SeriesChartType.Line;
            series3.Color = Color.Green;
            series3.BorderWidth = 2;
            series4.Name = componentResourceManager.GetString("series4.Name");
            series4.ChartArea = "O2";
            series4.ChartType = SeriesChartType.Line;
            series4.Color = Color.DarkOrange;
            series4.BorderWidth = 2;
            this.chtSpeed.Series.Add(series1);
            this.chtSpeed.Series.Add(series2);
            this.chtSpeed.Series.Add(series3);
            this.chtSpeed.Series.Add(series4);
            this.chtSpeed.BackColor = SystemColors.Control;
            this.chtSpeed.BorderlineColor = Color.Gray;
            this.chtSpeed.BorderlineDashStyle = ChartDashStyle.Solid;
            this.chtSpeed.Name = "chtSpeed";
            componentResourceManager.ApplyResources(this.chtSpeed, "chtSpeed");
            this.cmdExit.Name = "cmdExit";
            componentResourceManager.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Controls.Add(this.lblValues);
            this.Controls.Add(this.chtSpeed);
            this.Controls.Add(this.cmdExit);
            this.Name = "frmScreen";
            componentResourceManager.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.frmScreen_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmScreen_FormClosed);
            ((ISupportInitialize)this.chtSpeed).EndInit();
            this.ResumeLayout(false);
        }

        // The AFR controllers have the stepper and O2 lines; the AFR2X0 has no post O2 sensor.
        private bool IsAFR
        {
            get { return Common.myName == Common.IAMAFR200 || Common.myName == Common.IAMAFR201; }
        }

        private void frmScreen_Load(object sender, EventArgs e)
        {
            // On other devices the hidden areas leave only the speed chart, and the post O2 series
            // is enabled only for the AFR201.
            chtSpeed.ChartAreas["Stepper"].Visible = IsAFR;
            chtSpeed.ChartAreas["O2"].Visible = IsAFR;
            chtSpeed.Series[3].Enabled = Common.myName == Common.IAMAFR201;
            Timer1.Enabled = true;
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // The SDG5XX has no graph registers: its engine speed is XA_VelocityID.
            ushort SpeedRegister = Common.myName == Common.IAMSDG ? SDGRegs.XA_VelocityID : AFR201Regs.INTERFACE_GRAPH_SPEED;
            // AFR devices read four registers starting at the speed register, and other devices
            // read one; without an OK answer the tick adds no point and leaves Seconds unchanged.
            if (Common.UpdateRegisters(SpeedRegister, (ushort)(IsAFR ? 4 : 1)) != BaseComm.eCommStats.OK)
            {
                lblValues.Text = "No answer from the device";
                return;
            }
            // Seconds counts answered ticks only, so a missed poll leaves no gap in the lists' X
            // values.
            Seconds++;
            double speed = MyRegs.Register(SpeedRegister).dValueScaled;
            AddPoint(0, SpeedPoints, speed);
            lblValues.Text = "Engine speed: " + speed.ToString("F0") + " RPM";
            SetScale(chtSpeed.ChartAreas["Speed"].AxisY, SpeedPoints);
            if (IsAFR)
            {
                double stepper = MyRegs.Register(AFR201Regs.INTERFACE_GRAPH_STEPPER).dValueScaled;
                double preO2 = MyRegs.Register(AFR201Regs.INTERFACE_GRAPH_PRE_O2).dValueScaled;
                // Post O2 is read on both AFR models but added only on the AFR201; on the AFR200
                // PostO2Points stays empty and the O2 axis scales from pre O2 alone.
                double postO2 = MyRegs.Register(AFR201Regs.INTERFACE_GRAPH_POST_O2).dValueScaled;
                AddPoint(1, StepperPoints, stepper);
                AddPoint(2, PreO2Points, preO2);
                lblValues.Text += "    Stepper: " + stepper.ToString("F0") + " %    Pre O2: " + preO2.ToString("F0") + " mV";
                SetScale(chtSpeed.ChartAreas["Stepper"].AxisY, StepperPoints);
                if (Common.myName == Common.IAMAFR201)
                {
                    AddPoint(3, PostO2Points, postO2);
                    lblValues.Text += "    Post O2: " + postO2.ToString("F0") + " mV";
                }
                SetScale(chtSpeed.ChartAreas["O2"].AxisY, PreO2Points, PostO2Points);
            }
            // Invalidate repaints the chart with the new points and axis limits.
            chtSpeed.Invalidate();
        }

        // One point a second on the series and in its list, keeping the last MaxPoints.
        private void AddPoint(int series, List<PointF> points, double value)
        {
            points.Add(new PointF(Seconds, (float)value));
            chtSpeed.Series[series].Points.AddY(value);
            // The series and the list each grow by one point, so trimming both in the same loop
            // keeps their indexes matched.
            while (chtSpeed.Series[series].Points.Count > MaxPoints)
            {
                chtSpeed.Series[series].Points.RemoveAt(0);
                points.RemoveAt(0);
            }
        }

        // The axis spans the lowest to the highest value of the lines' points (one unit above a flat line).
        private static void SetScale(Axis axis, params List<PointF>[] lines)
        {
            List<PointF> all = new List<PointF>();
            foreach (List<PointF> line in lines)
            {
                all.AddRange(line);
            }
            axis.Minimum = Common.FindMin(all);
            axis.Maximum = Common.FindMax(all);
            // Example: a speed held at 1500 gives a minimum and maximum of 1500, so the axis
            // becomes 1500 to 1501.
            if (axis.Maximum == axis.Minimum)
            {
                axis.Maximum = axis.Minimum + 1;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            Timer1.Enabled = false;
            // Any other myName value shows no window.
            switch (Common.myName)
            {
                case Common.IAMAFR200:
                case Common.IAMAFR201:
                case Common.IAMEDG:
                    frmMain.Default.Show();
                    break;
                case Common.IAMSDG:
                    frmSDGMain.Default.Show();
                    break;
            }
        }
    }
}
