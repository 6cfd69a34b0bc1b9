/*
 * Shows the bits of a numeric register as a list of check boxes, one per RegItem, and keeps the
 * boxes and the numeric Value in step in both directions. Items enter through RegItems.Add, whose
 * AddItemHandler appends the item's text to the list, so list row i and RegItems[i] refer to the
 * same bit. Setting Value rewrites every box with the ItemCheck handler detached. A user click
 * goes the other way: it changes one bit, assigns the result to Value, checks the limits with
 * dialogs and then raises SaveHandler. BeforeSaveTextValue is the saved baseline, updated by both
 * the Value setter and OnSave.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RegCheckBoxListBox
{
    [ToolboxBitmap(typeof(RegCheckBoxListBox), "app.bmp")]
    public class RegCheckBoxListBox : CheckedListBox
    {
        private bool m_valueOk;
        private bool m_valueDirty;
        private string m_nameTag;
        private double minValue;
        private double maxValue;
        private double m_value;
        /// <summary>
        /// Last assigned or saved value; OnLeave compares Value against it to set ValueDirty.
        /// </summary>
        private double BeforeSaveTextValue;
        private ushort register;
        private bool checkMinMax;
        private ToolTip toolTip1;
        /// <summary>
        /// Runs parallel to Items: entry i supplies the bit number for list row i, which the
        /// index-based loops and the ItemCheck handler rely on.
        /// </summary>
        protected RegItemsCollection regItems;
        
        #region Delegates
        public delegate bool OnSaveHandler(RegCheckBoxListBox sender);
        [Category("RegCheckBoxListBox")]
        [Browsable(true)]
        [Description("Save event when enter pressed")]
        public event OnSaveHandler SaveHandler;
        /// <summary>
        /// Records the current Value as the saved baseline before any subscriber runs, and returns
        /// true when nothing is subscribed, otherwise the subscriber's result.
        /// </summary>
        public bool OnSave(RegCheckBoxListBox sender)
        {
            bool result = true;
            BeforeSaveTextValue = Value;
            if (SaveHandler != null)
            {
                result = SaveHandler(this);
            }
            return result;
        }

        public delegate void OnValueChangedHandler(RegCheckBoxListBox sender);
        [Description("Value of text Box has hanged ")]
        [Category("RegCheckBoxListBox")]
        [Browsable(true)]
        public event OnValueChangedHandler ValueChangedHandler;
        public void OnValueChanged(RegCheckBoxListBox sender)
        {

            if (ValueChangedHandler != null)
            {
                ValueChangedHandler(this);
            }
        }

        #endregion Delegates

        [Category("RegCheckBoxListBox")]
        [Description("Minimum Value allowed")]
        [Browsable(true)]
        public double MinValue
        {
            get
            {
                return this.minValue;
            }
            set
            {
                this.minValue = value;
            }
        }

        [Browsable(true)]
        [Description("Maximum Value allowed")]
        [Category("RegCheckBoxListBox")]
        public double MaxValue
        {
            get
            {
                return this.maxValue;
            }
            set
            {
                this.maxValue = value;
            }
        }

        [Description("Converted text to double")]
        [Browsable(true)]
        [Category("RegCheckBoxListBox")]
        public double Value
        {
            get
            {
                return m_value;
            }
            // The baseline and dirty flag are reset first, the boxes are rewritten from the new
            // bits, and only then do ValueChangedHandler subscribers run, so they see boxes that
            // already match. Convert.ToUInt32 rounds to the nearest whole number and throws
            // OverflowException outside the uint range, so 5.0 checks the rows for bits 0 and 2.
            set
            {
                BeforeSaveTextValue = value;
                m_value = value;
                ValueDirty = false;
                SetCheckBoxes(Convert.ToUInt32(value));
                this.CausesValidation = true;
                OnValueChanged(this);
            }
        }

        [Category("RegCheckBoxListBox")]
        [Description("Which register ")]
        [Browsable(true)]
        public ushort Register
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

        [Category("RegCheckBoxListBox")]
        [Description("Check against min and max")]
        [Browsable(true)]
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

        [Category("Data")]
        [Description("The collection of items for this control.")]
        public RegItemsCollection RegItems
        {
            get
            {
                return regItems;
            }
        }

        [Description("Nametag to be displayed during error etc.")]
        [Browsable(true)]
        [Category("RegCheckBoxListBox")]
        public string NameTag
        {
            get { return m_nameTag; }
            set { m_nameTag = value; }
        }

        [Browsable(false)]
        [Description("true if value inside min and max")]
        public bool ValueOK
        {
            // The range is tested only when CheckMinMax is on, and without dialogs because both
            // tests get false.
            get
            {
                if (CheckMinMax)
                {
                    return !(ValueAboveMax(false) | ValueBelowMin(false));
                }
                else
                {
                    return true;
                }
            }
            private set
            {
                m_valueOk = value;
            }
        }

        [Description("If value does not eq saved value")]
        [Browsable(false)]
        [Category("RegCheckBoxListBox")]
        public bool ValueDirty
        {
            get { return m_valueDirty; }
            set { m_valueDirty = value; }
        }
        /// <summary>
        /// Min and max start at the double extremes, so range checks fail only once a caller
        /// narrows them. The AddItemHandler subscription must exist before items are added, or
        /// their text never reaches the list.
        /// </summary>
        public RegCheckBoxListBox()
        {
            m_valueOk = true;
            m_valueDirty = true;
            m_nameTag = "";
            minValue = double.MinValue;
            maxValue = double.MaxValue;
            m_value = 0;
            BeforeSaveTextValue = 0;
            register = 0xFFFF;
            checkMinMax = false;
            regItems = new RegItemsCollection();
            InitializeComponent();

            regItems.AddItemHandler += new RegItemsCollection.OnAddItemHandler(addItemToListBox);
        }

        /// <summary>
        /// Disposing the container also disposes the error provider and tool tip created into it.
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
        private System.Windows.Forms.ErrorProvider errorProvider1;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the error provider and tool tip inside the components container and wires the
        /// ItemCheck and Leave handlers that drive saving and dirty tracking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.Size = new System.Drawing.Size(120, 94);
            this.ItemCheck += new ItemCheckEventHandler(this.RegCheckBoxListBox_ItemCheck);
            this.Leave += new System.EventHandler(this.OnLeave);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private void OnLeave(object sender, EventArgs e)
        {
            this.CausesValidation = true;
            // ValueDirty becomes true only if Value differs from the last assigned or saved value.
            ValueDirty = !(Value == BeforeSaveTextValue);
        }

        /// <summary>
        /// Returns true whenever Value exceeds MaxValue, whichever dialog button is pressed; with
        /// ShowError, OK clears the error icon while Cancel leaves it showing.
        /// </summary>
        private bool ValueAboveMax(bool ShowError)
        {
            if (Value > MaxValue)
            {
                if (ShowError)
                {
                    errorProvider1.SetError(this, "Value Needs to be less than " + MaxValue.ToString());
                    DialogResult result = MessageBox.Show("The value cannot be greater than " + MaxValue.ToString(), "ERROR", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return true;
                    }
                    errorProvider1.SetError(this, "");
                }
                return (true);
            }
            else
            {
                return (false);

            }
        }

        public void addItem(RegItem item)
        {
            this.RegItems.Add(item);
        }

        /// <summary>
        /// Handler for RegItemsCollection.AddItemHandler; it runs before the item is stored and
        /// adds only its Text to the visible list.
        /// </summary>
        public void addItemToListBox(RegItem item)
        {
            Items.Add(item.Text);
        }

        /// <summary>
        /// Same test against MinValue; with ShowError the error icon is cleared after either dialog
        /// button, and the result is true either way.
        /// </summary>
        private bool ValueBelowMin(bool ShowError)
        {
            if (Value < MinValue)
            {
                if (ShowError)
                {
                    errorProvider1.SetError(this, "Value Needs to be greater than " + MinValue.ToString());
                    DialogResult result = MessageBox.Show("The value cannot be less than " + MinValue.ToString(), "ERROR", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        errorProvider1.SetError(this, "");
                        return true;
                    }
                    errorProvider1.SetError(this, "");
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public void MethodToImplement()
        {
        }

        /// <summary>
        /// Runs before the clicked box changes state. The current Value and the row's bit are
        /// narrowed to short for Utils.Utils, and the returned number becomes the new Value, which
        /// rewrites all boxes. The range tests run here even when CheckMinMax is off; || stops at
        /// the first failure, so at most one dialog appears. OnSave is raised only when both tests
        /// pass, and its result is ignored.
        /// </summary>
        private void RegCheckBoxListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int NewValue = 0;
            if (e.NewValue == CheckState.Checked)
            {
                NewValue=Utils.Utils.SetBit((short)Value,(short)regItems[e.Index].MyBit);
            }
            else
            {
                NewValue = Utils.Utils.ClearBit((short)Value, (short)regItems[e.Index].MyBit);
            }
            Value = NewValue;
            if (!(ValueAboveMax(true) || ValueBelowMin(true)))
            {
                OnSave(this);
            }

        }


        /// <summary>
        /// Builds a register word from the RegItems Value flags, not the on-screen check states:
        /// items for bits 0 and 3 flagged true and false give 1. The loop is bounded by Items.Count
        /// but indexes RegItems, so both must have the same length.
        /// </summary>
        private uint BoxesToRegister()
        {
            uint tReg = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                if (RegItems[i].Value)
                {
                    tReg |= Convert.ToUInt32(1 << (int)RegItems[i].MyBit);
                }
                else
                {
                    tReg &= ~Convert.ToUInt32(1 << (int)RegItems[i].MyBit);
                }
            }
            return tReg;
        }

        private void SetCheckBoxes()
        {
            SetCheckBoxes(Convert.ToUInt32(Value));
        }

        private void SetCheckBoxes(uint t_value)
        {
            // Detaching the handler keeps SetItemChecked from raising
            // RegCheckBoxListBox_ItemCheck, which would assign Value and call back into this
            // method.
            ItemCheck -= new ItemCheckEventHandler(RegCheckBoxListBox_ItemCheck);
            for (int i = 0; i < Items.Count; i++)
            {
                // The cast to short keeps only the low 16 bits of the value, and each RegItem's
                // Value flag is set to match its box so BoxesToRegister sees the same state.
                SetItemChecked(i, Utils.Utils.isBitSet((short)t_value, (short)RegItems[i].MyBit));
                RegItems[i].Value = Utils.Utils.isBitSet((short)t_value, (short)RegItems[i].MyBit);
            }
            ItemCheck += new ItemCheckEventHandler(RegCheckBoxListBox_ItemCheck);
        }

    }

    /// <summary>
    /// Describes one row: MyBit is the bit position the row controls, Text is what the list shows,
    /// and Value mirrors the row's checked state.
    /// </summary>
    public class RegItem
    {
        #region fields
        private uint m_bit;
        private string m_name;
        private string m_text;
        private bool m_value;
        #endregion fields

        #region Constructors
        public RegItem()
        {
        }
        public RegItem(uint bit)
            : this(bit, null, null, false)
        {
        }
        public RegItem(uint bit, string t_name, string t_text, bool t_value)
        {
            this.MyBit = bit;
            this.Name = t_name;
            this.Value = t_value;
            this.Text = t_text;
        }
        #endregion Constructors

        #region Properties
        public uint MyBit
        {
            get
            {
                return m_bit;
            }
            set
            {
                m_bit = value;
            }
        }
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }
        public string Text
        {

            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }
        public bool Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }
        #endregion Properties

    }

    public class RegItemsCollection : System.Collections.CollectionBase
    {
        public delegate void OnAddItemHandler(RegItem sender);
        public event OnAddItemHandler AddItemHandler;
        public RegItem this[int index]
        {
            get
            {
                return List[index] as RegItem;
            }
            set
            {
                List[index] = value;
            }
        }
        /// <summary>
        /// Raises AddItemHandler before storing the item, so handlers run while it is not yet in
        /// the list; returns the new index.
        /// </summary>
        public int Add(RegItem item)
        {
            OnAddItem(item);

            return List.Add(item);
        }
        public void OnAddItem(RegItem sender)
        {
            if (AddItemHandler != null)
            {
                AddItemHandler(sender);
            }
        }
    }
}
