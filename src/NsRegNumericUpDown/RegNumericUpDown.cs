/*
 * Extends NumericUpDown into an editor for one device register value. It saves through the
 * SaveHandler event when the user presses Enter, or when the control is validated with a changed
 * value. OnEnter snapshots the value, switches to ActiveColor and blocks ValueSet. OnKeyPress or
 * OnValidate then call OnSave, which records the saved value, and OnLeave re-enables ValueSet and
 * compares against that record to set ValueDirty. When CheckMinMax is set, ValueAboveMax and
 * ValueBelowMin check the separate MinValue/MaxValue range and can warn with a dialog and revert
 * the text. Up and down button clicks are re-raised as events before the base control steps the
 * value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CYNOREN_RS232;

namespace NsRegNumericUpDown
{
    [ToolboxBitmap(typeof(NsRegNumericUpDown.RegNumericUpDown), "app.bmp")]
    public class RegNumericUpDown : NumericUpDown
    {

        // delegate 
        public delegate BaseComm.eCommStats OnSaveHandler(RegNumericUpDown sender);

        // make a Datasaved event that bring in OnDataSaved 
        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Save event when enter pressed")]
        public event OnSaveHandler SaveHandler;

        /// <summary>
        /// Records the current Value and Text as the last saved state, then calls the handler and
        /// returns its status; OnKeyPress and OnValidate discard that status.
        /// </summary>
        public BaseComm.eCommStats OnSave(RegNumericUpDown sender)
        {
            // With no SaveHandler attached the result stays WriteError, so a control without a
            // subscriber reports every save as failed.
            BaseComm.eCommStats Err = BaseComm.eCommStats.WriteError;

            // These are recorded before the handler runs and whatever it returns, so a failed
            // write still counts as saved when OnLeave computes ValueDirty.
            BeforeSaveTextValue = this.Value;
            BeforeSaveText = this.Text;

            if (SaveHandler != null)
                Err = SaveHandler(this);

            return Err;

        }


        public delegate void OnValueChangedHandler(RegNumericUpDown sender);

        // make a ValueChanged event that bring in OnValueChanged 
        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Value of text Box has hanged ")]
        public event OnValueChangedHandler ValueChangedHandler;

        /// <summary>
        /// Raises ValueChangedHandler with this control as sender; the sender argument passed in is
        /// not forwarded.
        /// </summary>
        public void OnValueChanged(RegNumericUpDown sender)
        {
            if (ValueChangedHandler != null)
            {
                ValueChangedHandler(this);
            }

        }


        // Private members
        private Units m_unit;
        private bool m_valueOk;
        private bool m_allowNegative;
        private bool m_valueDirty;
        private string displayFormat;
        private string m_nameTag;
        private decimal minValue;
        private decimal maxValue;
        /// <summary>
        /// oldValue and oldText are captured in OnEnter; oldValue decides whether OnValidate saves,
        /// and oldText is what a Cancel in the range dialogs restores.
        /// </summary>
        private decimal oldValue;
        private string oldText;
        /// <summary>
        /// Value and text at the last OnSave call; OnLeave compares Value against
        /// BeforeSaveTextValue to set ValueDirty.
        /// </summary>
        private decimal BeforeSaveTextValue;
        private string BeforeSaveText;
        private UInt16 register;
        private bool checkMinMax;
        /// <summary>
        /// False from OnEnter until OnLeave; while false, writes through ValueSet are dropped so an
        /// update from code cannot overwrite what the user is typing.
        /// </summary>
        private bool OkToUpdate;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Drawing.Color activeColor;
        private System.Drawing.Color notActiveColor;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;


        #region Properties Public Access
        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Units of value")]
        public Units Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                m_unit = value;
            }
        }


        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("How to display it ToString(..)")]
        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; }
        }


        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Minimum Value allowed")]
        public decimal MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                minValue = value;
            }
        }

        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Maximum Value allowed")]
        public decimal MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;
            }
        }

        /// <summary>
        /// Hides base Value with a plain pass-through, so reads and writes still go through
        /// NumericUpDown and its own Minimum/Maximum limits, which are separate from MinValue and
        /// MaxValue.
        /// </summary>
        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Converted text to double")]
        public new decimal Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
            }
        }

        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Set Text")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Which register ")]
        public UInt16 Register
        {
            get
            {
                return register;
            }
            set
            {
                register = value;
            }
        }

        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Check against min and max")]
        public bool CheckMinMax
        {
            get
            {
                return checkMinMax;
            }
            set
            {
                checkMinMax = value;
            }
        }

        [Category("RegNumericUpDown"),
         Browsable(true),
         Description("Color When editing")]
        public Color ActiveColor
        {
            get
            {
                return activeColor;
            }
            set
            {
                activeColor = value;
            }
        }


        [Category("RegNumericUpDown"),
         Browsable(true),
         Description("Allow negative sign")]
        public bool AllowNegative
        {
            get
            {
                return m_allowNegative;
            }
            set
            {
                m_allowNegative = value;
            }
        }


        [Category("RegNumericUpDown"),
        Browsable(true),
        Description("Nametag to be displayed during error etc.")]
        public string NameTag
        {
            get
            {
                return m_nameTag;
            }
            set
            {
                m_nameTag = value;
            }
        }

        /// <summary>
        /// Computed on each read: true whenever CheckMinMax is off; otherwise both range checks run
        /// with ShowError false, so no dialog appears and the text is untouched. Example: MinValue
        /// 0, MaxValue 10, Value 12 gives false.
        /// </summary>
        [Browsable(false),
        Description("true if value inside min and max")]
        public bool ValueOK
        {
            get
            {
                if (!CheckMinMax)
                    return (true);
                else if (!ValueAboveMax(false) && !ValueBelowMin(false))
                    return true;
                else
                    return false;
            }
            private set
            {
                m_valueOk = value;
            }
        }

        /// <summary>
        /// Set by OnLeave; the constructor starts it at true, so a control that has never been left
        /// reads as dirty.
        /// </summary>
        [Category("RegNumericUpDown"),
        Browsable(false),
        Description("If value does not eq saved value")]
        public bool ValueDirty
        {
            get
            {
                return m_valueDirty;
            }
            set
            {
                m_valueDirty = value;
            }
        }

        #endregion

        #region constructor

        public RegNumericUpDown()
        {
            // Form
            this.m_unit = Units.None;
            this.m_valueOk = true;
            this.m_allowNegative = true;
            this.m_valueDirty = true;

            this.displayFormat = "F2";
            this.m_nameTag = "";

            // The full decimal range means the MinValue/MaxValue checks cannot fail until narrower
            // limits are assigned; the base Minimum and Maximum are not changed here.
            this.minValue = decimal.MinValue;
            this.maxValue = decimal.MaxValue;

            this.oldValue = 0;
            this.oldText = "";

            this.BeforeSaveTextValue = 0;
            this.BeforeSaveText = "";

            this.register = 0xFFFF;
            this.checkMinMax = false;

            this.OkToUpdate = true;
            // Red while editing and WindowText otherwise; OnEnter and OnLeave switch ForeColor
            // between the two.
            this.activeColor = System.Drawing.Color.Red;

            this.notActiveColor = SystemColors.WindowText;

            this.ReturnKeyPressed = false;
            InitializeComponent();
        }
        #endregion


        #region OkToUpdate
        /// <summary>
        /// Set by OnKeyPress on every Enter, whether it saved or not, and cleared at the end of
        /// OnValidate; while set, OnValidate does not save, so an Enter save is not repeated by the
        /// validation that follows.
        /// </summary>
        private bool ReturnKeyPressed;
        // Sets and unsets ok to update
        public decimal ValueSet
        {
            set
            {
                // Values set here are ignored only during an edit; after OnLeave they are applied
                // again.
                if (OkToUpdate)
                    this.Value = value;
            }
        }
        #endregion


        /// <summary> 
        /// Clean up any resources being used.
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
        /// Creates the error provider and tooltip inside components so Dispose releases them, and
        /// hooks the Validating, Leave, KeyPress and Enter events; the control's own save paths
        /// depend on this wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // RegNumericUpDown
            // 
            this.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidate);
            this.Leave += new System.EventHandler(this.OnLeave);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.Enter += new System.EventHandler(this.OnEnter);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }



        #region OnKeyPress / OnTextChanged / OnLeave
        // On Enter: checks the value against min and max, saves it and moves to the next control
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only carriage return is acted on; every other key keeps NumericUpDown's normal
            // handling.
            if (e.KeyChar == '\r')
            {
                ReturnKeyPressed = true;
                if (CheckMinMax)
                {
                    // With ShowError true, each failing check shows an OK/Cancel dialog; Cancel
                    // restores oldText and makes that check return false, so the save-and-tab
                    // branch runs next.
                    if (ValueAboveMax(true) || ValueBelowMin(true))
                    {
                        // Marking the key handled keeps focus here so the user can correct the
                        // entry; nothing is saved.
                        e.Handled = true;
                    }
                    else
                    {
                        OnSave(this);
                        // Tab moves focus to the next control in tab order, which leads on to
                        // OnLeave.
                        this.ProcessDialogKey(Keys.Tab);
                    }
                }
                else
                {
                    OnSave(this);
                    this.ProcessDialogKey(Keys.Tab);
                }

            }
        }

        /// <summary> 
        /// not used.
        /// </summary>
        public void OnTextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
        }

        private void OnLeave(object sender, EventArgs e)
        {
            OkToUpdate = true;
            // CausesValidation was switched off in OnEnter and is restored here.
            this.CausesValidation = true;
            // Example: saved at 5.00 and left showing 7.00 gives ValueDirty true; leaving right
            // after a save without further edits gives false.
            ValueDirty = (this.Value != this.BeforeSaveTextValue);

            this.ForeColor = this.notActiveColor;
        }

        private void OnValidate(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Saves only when the value is in range (checked without dialogs), differs from the
            // one captured in OnEnter, and did not just go through the Enter path. Example:
            // entered at 3, typed 4 and moved away gives a save; typing 3 again gives none.
            if (ValueOK && (this.oldValue != this.Value) && (!ReturnKeyPressed))
            {
                OnSave(this);
            }
            // Cleared on every validation so the next edit starts without the Enter flag.
            ReturnKeyPressed = false;


        }

        private void OnEnter(object sender, EventArgs e)
        {
            // Blocks ValueSet for the rest of the edit and shows the control as being edited.
            OkToUpdate = false;

            this.ForeColor = ActiveColor;
            this.CausesValidation = false;
            // The snapshot is skipped when the current value is out of range, so oldText and
            // oldValue keep the last in-range state for a Cancel to restore.
            if (ValueOK)
            {
                oldText = this.Text;
                this.oldValue = this.Value;
            }

        }

        /// <summary>
        /// The subroutine which validation the numbers
        /// </summary>
        /// <param name="e"></param>
        private void MaskDigit(KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == 0x03 || e.KeyChar == 0x16 || e.KeyChar == 0x18 || e.KeyChar == 0x1a)
            {
                e.Handled = false;
                return;
            }


            if (AllowNegative == false && (e.KeyChar == '-'))
            {
                e.Handled = true;
                return;
            }


            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 0x08)
            {
                this.errorProvider1.SetError(this, "");
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }


        }
        #endregion

        #region Validation
        // Verify that Value is below max
        private bool ValueAboveMax(bool ShowError)
        {
            // Returns true when Value exceeds MaxValue; with ShowError false it only compares.
            if (Value > MaxValue)
            {
                if (ShowError)
                {
                    // The error text uses the plain decimal while the dialog uses DisplayFormat;
                    // e.g. MaxValue 100 with F2 shows 100 in the error text and 100.00 in the
                    // dialog.
                    this.errorProvider1.SetError(this, "Value Needs to be less than " + MaxValue.ToString());

                    DialogResult dr = MessageBox.Show("The value cannot be greater than " + MaxValue.ToString(DisplayFormat),
                                                      "ERROR",
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxIcon.Error);
                    // Cancel reverts to oldText and reports the value as not above max; OK keeps
                    // the entry and reports it as above max. The error icon is cleared in both
                    // cases.
                    if (dr == DialogResult.Cancel)
                    {
                        this.Text = oldText;
                        this.errorProvider1.SetError(this, "");
                        return false;
                    }
                    this.errorProvider1.SetError(this, "");
                }



                return (true);

            }
            else
                return (false);
        }
        // Verify that value is greater than min
        private bool ValueBelowMin(bool ShowError)
        {
            // Mirror of ValueAboveMax for the lower bound, with the same Cancel and OK outcomes.
            if (Value < MinValue)
            {
                if (ShowError)
                {
                    this.errorProvider1.SetError(this, "Value Needs to be greater than " + MinValue.ToString());

                    DialogResult dr = MessageBox.Show("The value cannot be less than " + MinValue.ToString(DisplayFormat),
                                                      "ERROR",
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxIcon.Error);
                    if (dr == DialogResult.Cancel)
                    {
                        this.Text = oldText;
                        this.errorProvider1.SetError(this, "");
                        return false;
                    }
                    this.errorProvider1.SetError(this, "");
                }
                return (true);
            }
            else
                return (false);
        }
        #endregion

        #region UpButtonClicked
        public event System.EventHandler UpButtonClicked;
        /// <summary>
        /// Copies the delegate to a local before the null check so the list invoked is the one that
        /// was checked.
        /// </summary>
        public void OnUpButtonClicked(System.EventArgs e)
        {
            System.EventHandler eh = UpButtonClicked;
            if (eh != null)
            {
                eh(this, e);
            }
        }




        public event System.EventHandler DownButtonClicked;
        public void OnDownButtonClicked(System.EventArgs e)
        {
            System.EventHandler eh = DownButtonClicked;
            if (eh != null)
            {
                eh(this, e);
            }
        }


        #endregion
        //==========================================================================================
        //           Override Public Functions
        //==========================================================================================
        #region


        public override void DownButton()
        {
            // The event is raised before base.DownButton, so subscribers see Value before the
            // step; an exception from a subscriber is printed to the console and the step still
            // happens.
            try
            {
                OnDownButtonClicked(new System.EventArgs());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            base.DownButton();
        }

        public override void UpButton()
        {
            // Same order and exception handling as DownButton, before the value is increased.
            try
            {
                OnUpButtonClicked(new System.EventArgs());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            base.UpButton();
        }





        #endregion

    }

}
