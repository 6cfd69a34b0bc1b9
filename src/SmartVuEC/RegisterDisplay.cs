/*
 * Groups a register's value control with its optional description and units labels. The shorter
 * constructors pass null for the labels they lack, so Description and Units can be null.
 */
using System.Windows.Forms;

namespace NsRegisterDisplay
{
    /// <summary>
    /// The controls that show one register on a window: its value, its description and its units.
    /// </summary>
    public class RegisterDisplay
    {
        /// <summary>
        /// Typed as Control, so any control can show the value.
        /// </summary>
        private readonly Control registerVal;
        private readonly Label description;
        private readonly Label units;

        public RegisterDisplay(Control registerVal) : this(registerVal, null, null)
        {
        }

        public RegisterDisplay(Control registerVal, Label description) : this(registerVal, description, null)
        {
        }

        public RegisterDisplay(Control registerVal, Label description, Label units)
        {
            this.registerVal = registerVal;
            this.description = description;
            this.units = units;
        }

        public Control RegisterVal
        {
            get { return registerVal; }
        }

        public Label Description
        {
            get { return description; }
        }

        public Label Units
        {
            get { return units; }
        }
    }
}
