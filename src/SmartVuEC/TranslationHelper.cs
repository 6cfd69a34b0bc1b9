/*
 * Retranslates a form in place. TranslateForm loads the resources of the given form type and walks
 * the form's controls depth-first. Each control, and each ToolStrip item down through nested
 * drop-down menus, gets the text stored under its Name plus ".Text" for the culture. A component
 * with no such entry keeps its current text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace TranslateForm
{
    public static class TranslationHelper
    {
        /// <summary>
        /// Sets the texts of a form's controls and its menu items from the form's own resources for a culture
        /// (where the culture has no text of its own, the neutral one is used).
        /// </summary>
        public static void TranslateForm(string cultureName, Form form, Type formType)
        {
            // An unknown culture name makes the CultureInfo constructor throw.
            CultureInfo culture = new CultureInfo(cultureName);
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            TranslateControls(resources, form.Controls, culture);
        }

        private static void Translate(ComponentResourceManager resources, Component component, string name, CultureInfo culture)
        {
            // GetString falls back through parent cultures to the neutral resources. Null means
            // the name has no Text entry at all.
            string text = resources.GetString(name + ".Text", culture);
            if (text == null)
            {
                return;
            }
            if (component is Control)
            {
                ((Control)component).Text = text;
            }
            else if (component is ToolStripItem)
            {
                ((ToolStripItem)component).Text = text;
            }
        }

        private static void TranslateControls(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control control in controls)
            {
                Translate(resources, control, control.Name, culture);
                // A ToolStrip's items are not in its Controls collection, so they are walked
                // separately.
                ToolStrip strip = control as ToolStrip;
                if (strip != null)
                {
                    TranslateItems(resources, strip.Items, culture);
                }
                // The recursion reaches controls inside containers such as group boxes.
                TranslateControls(resources, control.Controls, culture);
            }
        }

        private static void TranslateItems(ComponentResourceManager resources, ToolStripItemCollection items, CultureInfo culture)
        {
            foreach (ToolStripItem item in items)
            {
                Translate(resources, item, item.Name, culture);
                // Sub-menus sit under DropDownItems, so each menu level is walked in turn.
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    TranslateItems(resources, dropDown.DropDownItems, culture);
                }
            }
        }
    }
}
