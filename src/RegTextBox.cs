/*
 * A WinForms TextBox that filters typed keys into whole-number or decimal input, reads its text as
 * a double, and checks that number against MinValue and MaxValue, showing errors through an
 * ErrorProvider and message boxes. Focus drives the state: Enter snapshots the text and number
 * into oldText and oldValue and closes the Text setter to outside writes, and Leave reopens it,
 * reformats decimals and works out ValueDirty. Pressing Return either saves at once through OnSave
 * or sets ReturnKeyPressed, which OnValidate later consumes to save a changed, in-range value.
 * OnSave and the Value setter both record the BeforeSave baseline that Leave compares against.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace NsRegTextBox
{
    [ToolboxBitmap(typeof (RegTextBox), "app.bmp")]
    public class RegTextBox : TextBox
    {
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private IContainer components;

        public delegate bool OnSaveHandler(RegTextBox sender);

        [Browsable(true), Category("RegTextBox"),
         Description("Save event when enter pressed")]
        public event OnSaveHandler SaveHandler;



        /// <summary>
        /// Records the current number and text as the baseline that OnLeave compares against for
        /// ValueDirty, then asks subscribers to save. It returns false when nobody subscribes; with
        /// several subscribers, the delegate call returns the last handler's result.
        /// </summary>
        public bool OnSave(RegTextBox sender)
        {
            bool OK = false;
            BeforeSaveTextValue = Value;
            BeforeSaveText = Text;
            if (SaveHandler != null)
            {
                OK = SaveHandler(this);
            }

            return OK;
        }

        public delegate void OnValueChangedHandler(RegTextBox sender);

        [Browsable(true), Category("RegTextBox"),
         Description("Value of text Box has hanged ")]
        public event OnValueChangedHandler ValueChangedHandler;

        /// <summary>
        /// Raised only from the Value setter, not when the user types.
        /// </summary>
        public void OnValueChanged(RegTextBox sender)
        {
            if (ValueChangedHandler != null)
            {
                ValueChangedHandler(this);
            }
        }

        #region props

        private Mask m_mask = Mask.None;

        [Browsable(true), Category("RegTextBox"),
         Description("Type of value")]
        public Mask Masked
        {
            get { return m_mask; }
            set { m_mask = value; }
        }

        private Units m_unit = Units.None;

        [Browsable(true), Category("RegTextBox"),
         Description("Units of value")]
        public Units Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        /// <summary>
        /// A numeric format string for double.ToString, used by the Value setter, OnLeave,
        /// OnValidate and the range dialogs; "F2" turns 3.1 into "3.10".
        /// </summary>
        private string displayFormat = "F2";

        [Browsable(true), Category("RegTextBox"),
         Description("How to display it ToString(..)")]
        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; }
        }

        /// <summary>
        /// The defaults span the whole double range, so no clamping happens until these are set.
        /// </summary>
        private double minValue = double.MinValue;

        [Browsable(true), Category("RegTextBox"),
         Description("Minimum Value allowed")]
        public double MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        private double maxValue = double.MaxValue;

        [Browsable(true), Category("RegTextBox"),
         Description("Maximum Value allowed")]
        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        /// <summary>
        /// Snapshot taken in OnEnter: OnValidate compares oldValue to decide whether anything
        /// changed, and a Cancel in the range dialogs restores oldText.
        /// </summary>
        private double oldValue = 0;
        private string oldText = "";
        /// <summary>
        /// Baseline written by OnSave and the Value setter; OnLeave compares Value with it to set
        /// ValueDirty.
        /// </summary>
        private double BeforeSaveTextValue = 0;
        private string BeforeSaveText = "";
        /// <summary>
        /// Set by Return in OnKeyPress and cleared once a save happens; while it stays true, the
        /// next validation of a changed in-range value saves.
        /// </summary>
        private bool ReturnKeyPressed = false;

        [Browsable(true), Category("RegTextBox"),
         Description("Converted text to double")]
        public double Value
        {
            // Text that cannot be parsed with the current culture, such as "", "-" or ".", reads
            // as 0, so an empty box counts as 0 in the range checks.
            get
            {
                double result = 0;
                try
                {
                    result = Convert.ToDouble(Text);
                }
                catch
                {
                }
                return result;
            }
            // Clamps into the range before display: with MinValue 0, MaxValue 100 and "F2", 150
            // shows as "100.00" and -5 as "0.00". It writes base.Text, so it works even while the
            // box has focus and the Text setter is closed.
            set
            {
                if ((value >= minValue) && (value <= maxValue))
                {
                    base.Text = value.ToString(DisplayFormat);
                }
                else
                {
                    if (value < minValue)
                    {
                        base.Text = minValue.ToString(DisplayFormat);
                    }

                    if (value > maxValue)
                    {
                        base.Text = maxValue.ToString(DisplayFormat);
                    }
                }
                BeforeSaveText = Text;
                BeforeSaveTextValue = Value;

                ValueDirty = false;
                CausesValidation = true;
                // OnValidate is called directly, so its Cancel result is thrown away. It can also
                // save if ReturnKeyPressed is still set and the number differs from oldValue.
                OnValidate(this, new CancelEventArgs(false));
                OnValueChanged(this);
            }
        }

        [Browsable(true), Category("RegTextBox"),
         Description("Set Text")]
        public override string Text
        {
            get { return base.Text; }
            // Assignments are dropped while OkToUpdate is false, which is between Enter and Leave,
            // so outside writes cannot overwrite what the user is typing. Code inside the class
            // uses base.Text to get past this.
            set
            {
                if (OkToUpdate)
                {
                    base.Text = value;
                }
            }
        }

        private ushort register = ushort.MaxValue;

        [Browsable(true), Category("RegTextBox"),
         Description("Which register ")]
        public ushort Register
        {
            get { return register; }
            set { register = value; }
        }

        private bool checkMinMax = false;

        [Browsable(true), Category("RegTextBox"),
         Description("Check against min and max")]
        public bool CheckMinMax
        {
            get { return checkMinMax; }
            set { checkMinMax = value; }
        }

        private Color activeColor = Color.Red;

        [Browsable(true), Category("RegTextBox"),
         Description("Color When editing")]
        public Color ActiveColor
        {
            get { return activeColor; }
            set { activeColor = value; }
        }

        private Color notActiveColor = SystemColors.WindowText;

        [Browsable(true), Category("RegTextBox"),
         Description("Color When editing")]
        public Color NotActiveColor
        {
            get { return notActiveColor; }
            set { notActiveColor = value; }
        }

        /// <summary>
        /// Gate for the Text setter; OnEnter clears it and OnLeave sets it again.
        /// </summary>
        private bool OkToUpdate = true;
        private bool m_allowNegative = true;

        [Browsable(true), Category("RegTextBox"),
         Description("Allow negative sign")]
        public bool AllowNegative
        {
            get { return m_allowNegative; }
            set { m_allowNegative = value; }
        }

        private string m_nameTag = "";

        [Browsable(true), Category("RegTextBox"),
         Description("Nametag to be displayed during error etc.")]
        public string NameTag
        {
            get { return m_nameTag; }
            set { m_nameTag = value; }
        }

        private bool m_valueOk = true;

        [Browsable(false), Description("true if value inside min and max")]
        public bool ValueOK
        {
            // Checks the range again on each read, with no dialogs; it is always true when
            // CheckMinMax is off.
            get
            {
                bool ok;
                if (CheckMinMax)
                {
                    ok = !ValueAboveMax(false) && !ValueBelowMin(false);
                }
                else
                {
                    ok = true;
                }
                return ok;
            }
            private set { m_valueOk = value; }
        }

        /// <summary>
        /// Starts true and stays so until the Value setter clears it or OnLeave recomputes it.
        /// </summary>
        private bool m_valueDirty = true;

        [Browsable(false),
         Category("RegTextBox"), Description("If value does not eq saved value")]
        public bool ValueDirty
        {
            get { return m_valueDirty; }
            set { m_valueDirty = value; }
        }

        #endregion

        #region Ctor and dctor

        public RegTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container holds the ErrorProvider and ToolTip created in InitializeComponent, so
        /// disposing it releases both.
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            toolTip1 = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize) (errorProvider1)).BeginInit();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            Leave += new EventHandler(OnLeave);
            KeyPress += new KeyPressEventHandler(OnKeyPress);
            Enter += new EventHandler(OnEnter);
            Validating += OnValidate;

            ((System.ComponentModel.ISupportInitialize) (errorProvider1)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region events

        /// <summary>
        /// Return is handled before the mask filter. With CheckMinMax on, an out-of-range number
        /// shows a dialog and the key is swallowed. If the user picks Cancel, the old text comes
        /// back, the check reads false, and the restored value is saved: with MaxValue 100 and old
        /// text "50", typing "150", pressing Return and choosing Cancel saves 50. With CheckMinMax
        /// off, the flag stays set and the save waits for OnValidate.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // The handler is attached only to this control's own KeyPress event, so sender is this
            // instance.
            RegTextBox textBox = (RegTextBox) sender;
            if (e.KeyChar == '\r')
            {
                ReturnKeyPressed = true;
                
                if (CheckMinMax)
                {
                    // The || stops at the first check, so a value above max never reaches the
                    // below-min dialog.
                    if (ValueAboveMax(true) || ValueBelowMin(true))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                         ReturnKeyPressed = false;
                         OnSave(this);
                                                    
                    }
                }
            }

            // Any other mask, such as Mask.None, lets every key through unfiltered.
            switch (m_mask)
            {
                case Mask.Decimal:
                    textBox.MaskDecimal(e);
                    break;
                case Mask.Digit:
                    textBox.MaskDigit(e);
                    break;
            }
        }

        protected override void OnTextChanged(EventArgs eventArgs)
        {
            base.OnTextChanged(eventArgs);
        }

        /// <summary>
        /// Undoes the settings OnEnter made. With the Decimal mask it reformats the text, so "3.1"
        /// becomes "3.10" and unparsable text becomes "0.00" under "F2".
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            OkToUpdate = true;
            CausesValidation = true;

            switch (Masked)
            {
                case Mask.Decimal:
                    Text = Value.ToString(DisplayFormat);
                    break;
                case Mask.Digit:
                    break;
            }
            ValueDirty = (Value != BeforeSaveTextValue);
            SetActiveColor(false);
        }

        public void SetActiveColor(bool isActive)
        {
            if (isActive)
            {
                ForeColor = ActiveColor;
            }
            else
            {
                ForeColor = NotActiveColor;
            }
        }

        /// <summary>
        /// Cancelling a Validating event keeps focus in the box until the number is back in range.
        /// The Decimal mask reformats and clears the error when the number is in range. The Digit
        /// mask checks both bounds separately and never clears the error here; MaskDigit clears it
        /// on the next accepted key. Other masks skip the range checks.
        /// </summary>
        private void OnValidate(object sender, CancelEventArgs e)
        {
            switch (m_mask)
            {
                case Mask.Decimal:
                {
                    if (CheckMinMax)
                    {
                        if (ValueBelowMin(false))
                        {
                            errorProvider1.SetError(this, "Value Needs to be greater than " + MinValue.ToString());
                            e.Cancel = true;
                        }
                        else
                            if (ValueAboveMax(false))
                            {
                                errorProvider1.SetError(this, "Value Needs to be less than " + MaxValue.ToString());
                                e.Cancel = true;
                            }
                        else
                        {

                            // This goes through the Text setter, so it only takes effect while
                            // OkToUpdate is true.
                            Text = Value.ToString(DisplayFormat);
                            errorProvider1.SetError(this, "");
                        }

                    }
                }
                    break;
                case Mask.Digit:

                    if (CheckMinMax)
                    {
                        if (ValueBelowMin(false))
                        {
                            errorProvider1.SetError(this, "Value Needs to be greater than " + MinValue.ToString());
                            e.Cancel = true;
                        }
                    }

                    if (CheckMinMax && ValueAboveMax(false))
                    {
                        errorProvider1.SetError(this, "Value Needs to be less than " + MaxValue.ToString());
                        e.Cancel = true;
                    }
                    break;
            }

            // Saves only when Return was pressed and the number differs from the Enter-time
            // snapshot, so pressing Return on an unchanged value saves nothing here.
            if (ValueOK && (oldValue != Value) && (ReturnKeyPressed))
            {
                OnSave(this);
                ReturnKeyPressed = false;
            }
        }

        /// <summary>
        /// The snapshot is taken only when the number is in range, so an out-of-range text never
        /// becomes the Cancel restore point; oldText keeps the earlier one.
        /// </summary>
        private void OnEnter(object sender, EventArgs e)
        {
            SetActiveColor(true);
            CausesValidation = false;
            OkToUpdate = false;
            if (ValueOK)
            {
                oldText = Text;
                oldValue = Value;
            }
        }

        #endregion

        #region masks

        /// <summary>
        /// Lets through the ASCII control codes for Ctrl+C, Ctrl+V, Ctrl+X and Ctrl+Z, plus digits,
        /// backspace (0x08) and '-'. '-' is accepted at any position when AllowNegative is on, and
        /// Return is always swallowed.
        /// </summary>
        private void MaskDigit(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            else if ((e.KeyChar == 0x03) || (e.KeyChar == 0x16) || (e.KeyChar == 0x18) || (e.KeyChar == 0x1A))
            {
                e.Handled = false;
            }
            else if (!AllowNegative && e.KeyChar == '-')
            {
                e.Handled = true;
            }
            else if (char.IsDigit(e.KeyChar) || (e.KeyChar == 0x08) || (e.KeyChar == '-'))
            {
                errorProvider1.SetError(this, "");
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When all the text is selected, it is cleared first, so the key then acts on an empty
        /// box. Otherwise ReplaceSelectionOrInsert applies a partial-selection or mid-text edit
        /// itself and returns early. What remains is a caret at the start or end: a second '.' is
        /// rejected, and '-' is only allowed into an empty box and only when AllowNegative is on.
        /// For example, with "12.5" and the caret at the end, '.' finds index 2 and is dropped.
        /// </summary>
        private void MaskDecimal(KeyPressEventArgs e)
        {
            int textLength = Text.Length;
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            else if ((e.KeyChar == 0x03) || (e.KeyChar == 0x16) || (e.KeyChar == 0x18) || (e.KeyChar == 0x1A))
            {
                e.Handled = false;
            }

            else if (char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 0x08 || e.KeyChar == '-')
            {
                if (SelectionLength == Text.Length)
                {
                    if (e.KeyChar != 0x16)
                    {
                        base.Text = null;
                    }
                }
                else if (ReplaceSelectionOrInsert(e, textLength))
                {
                    return;
                }

                e.Handled = false;
                errorProvider1.SetError(this, "");
                string s = Text;
                if (e.KeyChar == '.')
                {
                    int i = s.IndexOf('.', 0);
                    if (i >= 0)
                    {
                        e.Handled = true;
                    }
                }
                if ((e.KeyChar == '-') && (s.Length > 0))
                {
                    e.Handled = true;
                }
                if (!AllowNegative && e.KeyChar == '-')
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Makes the edit itself and marks the key handled, so the TextBox does not apply it a
        /// second time. With "123.45", selecting start 2 and length 3 and typing '9' gives "12" +
        /// "9" + "5" = "1295", with the caret at 3. With no selection and the caret strictly inside
        /// the text, backspace on "1234" with the caret at 2 gives "134" with the caret at 1, and
        /// any other key is inserted at the caret. A caret at 0 or at the end returns false and
        /// leaves the key to MaskDecimal's checks.
        /// </summary>
        private bool ReplaceSelectionOrInsert(KeyPressEventArgs e, int len)
        {
            int start = SelectionStart;
            int selLength = SelectionLength;

            if (selLength > 0)
            {
                string s = Text.Remove(start, selLength);
                base.Text = s.Insert(start, e.KeyChar.ToString());
                e.Handled = true;
                SelectionStart = start + 1;
                return true;
            }
            else
            {
                if ((selLength == 0) && (SelectionStart > 0) && (SelectionStart < len))
                {
                    string s = Text;
                    if (e.KeyChar == 8)
                    {
                        base.Text = s.Remove(start - 1, 1);
                        SelectionStart = start - 1;
                    }
                    else
                    {
                        base.Text = s.Insert(start, e.KeyChar.ToString());
                        SelectionStart = start + 1;
                    }


                    e.Handled = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// With ShowError false this is only a comparison. With it true, the error icon is set and
        /// an OK/Cancel dialog appears. Cancel restores oldText, clears the icon and reports false,
        /// so callers treat the value as acceptable. OK clears the icon and reports true.
        /// </summary>
        private bool ValueAboveMax(bool ShowError)
        {
            if (Value > MaxValue)
            {
                if (ShowError)
                {
                    errorProvider1.SetError(this, "Value Needs to be less than " + MaxValue.ToString());
                    DialogResult d =
                        MessageBox.Show(
                            "The value cannot be greater than " + MaxValue.ToString(DisplayFormat), "ERROR",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

                   
                    
                    if (d == DialogResult.Cancel)
                    {
                        base.Text = oldText;
                        errorProvider1.SetError(this, "");
                        return false;
                    }
                    else
                    {
                        errorProvider1.SetError(this, "");
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors ValueAboveMax, except that choosing OK leaves the error icon set.
        /// </summary>
        private bool ValueBelowMin(bool ShowError)
        {
            if (Value < MinValue)
            {
                if (ShowError)
                {
                    errorProvider1.SetError(this, "Value Needs to be greater than " + MinValue.ToString());
                    DialogResult d =
                        MessageBox.Show(
                            "The value cannot be less than " + MinValue.ToString(DisplayFormat), "ERROR",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    if (d == DialogResult.Cancel)
                    {
                        base.Text = oldText;
                        errorProvider1.SetError(this, "");
                        return false;
                    }
                }
                return true;
            }

            return false;
        }

        #endregion
    }
}
