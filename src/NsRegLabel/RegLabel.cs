/*
 * Label that shows a number as its Text and offers designer settings for format, range, mask type,
 * register and colors. Setting Value formats the text, stores it as the saved baseline, runs
 * OnValidate directly and then raises ValueChangedHandler. OnValidate also runs from the
 * Validating event wired in InitializeComponent. It checks the range by mask, reports problems
 * through the ErrorProvider and cancels validation, and calls OnSave when ValueOK holds. OnSave
 * updates the baseline and asks SaveHandler for a result. OnLeave compares the current value with
 * that baseline to set ValueDirty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NsRegLabel
{
    [System.Drawing.ToolboxBitmap(typeof(RegLabel), "app.bmp")]
    public class RegLabel : Label
    {
        #region Properties

        /// <summary>
        /// Picks the branch of OnValidate; with Mask.None no range message is shown.
        /// </summary>
        private Mask m_mask = Mask.None;
        private Units m_unit = Units.None;

        
        #region MaskType
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Type of value")]
        public Mask Masked
        {
            get { return m_mask; }
            set { m_mask = value; }
        }
        #endregion

        #region units
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Units of value")]
        public Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }
        #endregion



        private bool m_valueOk = true;
        private bool m_allowNegative = true;
        /// <summary>
        /// Starts true and stays so until Value is set or OnLeave recomputes it.
        /// </summary>
        private bool m_valueDirty = true;

        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("How to display it ToString(..)")]
        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; }
        }
        #endregion
        /// <summary>
        /// Standard fixed-point format with two decimals, so 2.5 is shown as "2.50".
        /// </summary>
        private string displayFormat = "F2";

        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Nametag to be displayed during error etc.")]
        public string NameTag
        {
            get { return m_nameTag; }
            set { m_nameTag = value; }
        }
        #endregion
        private string m_nameTag="";

        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Minimum Value allowed")]
        public double MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
        #endregion

        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Maximum Value allowed")]
        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
        #endregion


        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Converted text to double")]
        public double Value
        {
            get
            {
                double returnVal = 0;
                try
                {
                    returnVal = Convert.ToDouble(this.Text);
                }
                catch { }
                finally { }
                return returnVal;
            }
            // Order matters: Text is formatted first so the baseline copies the shown string, and
            // validation runs before listeners hear of the change. For 1.0/3.0 with "F2", Text
            // becomes "0.33"; if in range, OnSave then replaces the baseline 0.333… with the
            // parsed 0.33.
            set
            {
                this.Text = value.ToString(DisplayFormat);
                this.BeforeSaveText = this.Text;
                this.BeforeSaveTextValue = value;
                this.ValueDirty = false;
                this.CausesValidation = true;
                OnValidate(this, new CancelEventArgs(false));
                this.OnValueChanged(this);
            }
        }
        #endregion

        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Which register ")]
        public UInt16 Register
        {
            get { return register; }
            set { register = value; }
        }
        #endregion

        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Check against min and max")]
        public bool CheckMinMax
        {
            get { return checkMinMax; }
            set { checkMinMax = value; }
        }
        #endregion


        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Color When editing")]
        public Color ActiveColor
        {
            get { return activeColor; }
            set { activeColor = value; }
        }
        #endregion

        #region
        [Category("RegLabel")]
        [Browsable(true)]
        [Description("Allow negative sign")]
        public bool AllowNegative
        {
            get { return m_allowNegative; }
            set { m_allowNegative = value; }
        }
        #endregion

        #region
        [Browsable(false)]
        [Description("true if value inside min and max")]
        public bool ValueOK
        {
            // Recomputed on every read from the live Value, so it always reflects the current
            // Text; without CheckMinMax every value counts as OK.
            get { if (CheckMinMax) {
                return ((!ValueAboveMax(false)) && (!ValueBelowMin(false)));
                } else { return true; } }
            private set { m_valueOk = value; }
        }
        #endregion

        #region
        [Category("RegLabel")]
        [Browsable(false)]
        [Description("If value does not eq saved value")]
        public bool ValueDirty
        {
            get { return m_valueDirty; }
            set { m_valueDirty = value; }
        }
        #endregion
        
        #endregion
        #region local variables
        /// <summary>
        /// Full double range by default, so turning on CheckMinMax alone rejects no finite value.
        /// </summary>
        private double minValue = double.MinValue;
        private double maxValue = double.MaxValue;   
        /// <summary>
        /// Baseline from the last save or Value assignment; OnLeave compares Value against it to
        /// decide ValueDirty.
        /// </summary>
        private double BeforeSaveTextValue = 0;
        private string BeforeSaveText = "";
        private UInt16 register = 0xFFFF;
        private bool checkMinMax = false;
        Color activeColor = Color.Red;
        /// <summary>
        /// Foreground color that OnLeave puts back.
        /// </summary>
        Color notActiveColor = System.Drawing.SystemColors.WindowText;
        
        #endregion

        /// <summary>
        /// Shows the range messages set by OnValidate beside the label; it is created with
        /// components as its container, so Dispose releases it.
        /// </summary>
        System.Windows.Forms.ErrorProvider errorProvider1;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        public RegLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the container also disposes the ErrorProvider and ToolTip added to it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the helper components, sets the default look and hooks OnValidate to Validating.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so it is applied as
        /// one step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.BackColor = Color.FromArgb(192, 192, 255);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ForeColor = Color.Maroon;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidate);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }


        public void OnTextChanged(object eventSender, EventArgs eventArgs)
        {
            
        }

        /// <summary>
        /// Numeric mask reformats the text, so "7" becomes "7.00"; Decimal keeps the text as typed.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            this.CausesValidation = true;


            switch (Masked)
            {
                case Mask.Numeric:
                    // make sure text shows the nice F2
                    Text = Value.ToString(this.DisplayFormat);
                    break;
                case Mask.Decimal:
                    break;

            }
            // Exact double comparison after parsing, so "7.00" against a baseline of 7 is not
            // dirty.
            ValueDirty = (Value != BeforeSaveTextValue);

            this.ForeColor = notActiveColor;
        }

        /// <summary>
        /// Numeric checks the minimum before the maximum, so only one message appears, and on
        /// success it reformats the text and clears the error. The Decimal branch sets errors but
        /// does not clear one here.
        /// </summary>
        private void OnValidate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (this.m_mask)
            {
                case Mask.Numeric:
                    if (this.CheckMinMax)
                    {
                    
                        if (this.ValueBelowMin(false))
                        {
                            this.errorProvider1.SetError(this, "Value Needs to be greater than " + this.MinValue.ToString());
                            e.Cancel = true;
                        }
                        else
                        {
                            if (this.ValueAboveMax(false))
                            {
                                this.errorProvider1.SetError(this, "Value Needs to be less than " + this.MaxValue.ToString());
                                e.Cancel = true;
                            }
                            else
                            {
                                this.Text = this.Value.ToString(this.DisplayFormat);
                                errorProvider1.SetError(this, "");
                            }
                        }
                    }
                    break;
                case Mask.Decimal:
                    if (this.CheckMinMax)
                    {
                        if (this.ValueBelowMin(false))
                        {
                            this.errorProvider1.SetError(this, "Value Needs to be greater than " + this.MinValue.ToString());
                            e.Cancel = true;
                        }
                    }
                    if (this.CheckMinMax && this.ValueAboveMax(false))
                    {
                        this.errorProvider1.SetError(this, "Value Needs to be less than " + this.MaxValue.ToString());
                        e.Cancel = true;
                    }
  
                    break;
        


            }
            // ValueOK repeats the range test for every mask, so with Mask.None an out-of-range
            // value is neither saved nor reported.
            if (this.ValueOK)
            {

                OnSave(this);
            }
        }





        /// <summary>
        /// Key filter: setting Handled true drops the key. Enter is dropped, the four listed
        /// control characters pass, and otherwise only digits and character 8 are kept, which also
        /// clears any shown error.
        /// </summary>
        private void MaskDigit(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                 e.Handled = true;
            }
            else if ((e.KeyChar == 3) || (e.KeyChar == 22) || (e.KeyChar == 24) || (e.KeyChar == 26))
            {
                e.Handled = false;

            }
            else if ((!AllowNegative) && (e.KeyChar == '-'))
            {
                e.Handled = true;
            }
            else if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar!=8))
            {
                e.Handled = true;
            }
            else
            {
                errorProvider1.SetError(this, "");
                e.Handled = false;
            }
           

        }


        /// <summary>
        /// Key filter that accepts digits, '.', '-' and character 8 and rejects everything else. An
        /// accepted key clears the error first and is then re-checked against the current Text, not
        /// the caret.
        /// </summary>
        private void MaskDecimal(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            else if ((e.KeyChar == 3) || (e.KeyChar == 22) || (e.KeyChar == 24) || (e.KeyChar == 26))
            {
                e.Handled = false;

            }
            else if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar!=8) && (e.KeyChar!='-'))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
                errorProvider1.SetError(this, "");
                string s = this.Text;
                if (e.KeyChar == '.')
                {
                    // With Text "1.5", a new '.' finds index 1 and is dropped.
                    int i = s.IndexOf('.', 0);
                    if (i > 0)
                        e.Handled = true;                    
                }
                // A minus passes only into empty text, so "" plus '-' is kept and "3" plus '-' is
                // dropped.
                if ((e.KeyChar == '-') && (s.Length > 0))
                    e.Handled = true;

                if ((!AllowNegative) && (e.KeyChar == '-'))
                {
                    e.Handled = true;
                }



            }
            

        }





        /// <summary>
        /// The bool from a save handler is passed back by OnSave; OnValidate does not read it.
        /// </summary>
        public delegate bool OnSaveHandler(RegLabel sender);
        public delegate void OnValueChangedHandler(RegLabel sender);
        [Browsable(true)]
        [Description("Save event when enter pressed")]
        [Category("RegLabel")]
        public event OnSaveHandler SaveHandler;

        /// <summary>
        /// The baseline moves before the handler runs, so it is updated even when the handler
        /// returns false. With no subscribers the result is true.
        /// </summary>
        public bool OnSave(RegLabel sender)
        {
            bool returnValue = true;
            this.BeforeSaveTextValue = this.Value;
            this.BeforeSaveText = this.Text;            
            if (this.SaveHandler != null) returnValue = this.SaveHandler(this);
            return returnValue;
        }
       

        [Browsable(true)]
        [Description("Value of text Box has hanged ")]
        [Category("RegLabel")]
        public event OnValueChangedHandler ValueChangedHandler;

        /// <summary>
        /// Called by the Value setter after validation has run.
        /// </summary>
        public void OnValueChanged(RegLabel sender)
        {
            if (this.ValueChangedHandler != null) this.ValueChangedHandler(this);
        }



        /// <summary>
        /// Strict comparison: with MaxValue 100, a value of exactly 100 is not above the limit.
        /// </summary>
        private bool ValueAboveMax(bool ShowError)
        {
            if (this.Value > this.MaxValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strict comparison: with MinValue 0, a value of 0 is accepted, and so is unparsable text,
        /// which reads as 0.
        /// </summary>
        private bool ValueBelowMin(bool ShowError)
        {
            if (this.Value < this.MinValue)
            {
                return true;
            }
            return false;
        }



       

    }


    
}
