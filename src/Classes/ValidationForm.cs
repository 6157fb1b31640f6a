using System;
using System.Windows.Forms;
using System.Drawing;

namespace MrBuggy.Classes
{
    /// <summary>
    /// Base form for input checks: call PrepareToValidation, then ShowError for each failed field,
    /// then read FormError.
    /// </summary>
    public class ValidationForm : Form
    {
        /// <summary>
        /// Set by the first ShowError after PrepareToValidation; cleared only by
        /// PrepareToValidation.
        /// </summary>
        private bool formError;
        private ToolTip toolTip;

        public ValidationForm() : base()
        {
            toolTip = new ToolTip();
            toolTip.ShowAlways = true;
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = ToolTipIcon.Error;
            toolTip.ToolTipTitle = "Błąd";
        }

        protected bool FormError
        {
            get 
            { 
                return formError; 
            }
        }

        protected void PrepareToValidation()
        {
            formError = false;
            // Clears tooltips from the previous pass; red label colours are not reset here.
            toolTip.RemoveAll();
        }

        protected void ShowError(Control label, Control control, string errorMessage)
        {
            label.ForeColor = Color.Red;
            toolTip.SetToolTip(label, errorMessage);
            // Only the first error in a pass takes focus and selects the text, so focus lands on
            // the earliest reported field.
            if (!formError)
            {
                formError = true;
                this.ActiveControl = control;
                if (control is TextBox)
                {
                    ((TextBox)control).SelectAll();
                }
            }
        }

        protected void TrimAllTextBoxes()
        {
            // Controls holds only direct children, so TextBoxes nested in panels or group boxes
            // are not trimmed.
            foreach (Control control in Controls)
            {
                if (control is TextBox)
                {
                    control.Text = control.Text.Trim();
                }
            }
        }
    }
}
