/*
 * Shows twelve per-cylinder dwell-time value labels plus an average, and greys out those beyond
 * the configured cylinder count. A shared Default instance is created on demand and cleared when
 * it closes. On Load the form marks itself open and maps value labels and captions into
 * index-keyed dictionaries, which EnableFields uses to switch them on or off.
 */
#pragma warning disable CS0436
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;

using NsCommon;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SmartVuEC
{
	[DesignerGenerated()]
	public partial class frmICMdwell : Form
	{

		#region Default Instance
		
		private static frmICMdwell defaultInstance;
		
		/// <summary>
		///Used for VB6-like global default instance support (My.Forms.frmICMdwell)
		///</summary>
		public static frmICMdwell Default
		{
			get
			{
                // A null or disposed instance is replaced with a new one.
                if (defaultInstance is null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmICMdwell();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
			}
		}
		
		private static void defaultInstance_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
		{
			defaultInstance = null;
		}

		#endregion
		
        public string[] TextBoxesText = new string[25];
		private Color DefaultLabelColor;
		/// <summary>
		/// Keys 0 to 11 are the cylinder value labels and key 12 is the average label.
		/// </summary>
		public Dictionary<short, Control> TextBoxes = new Dictionary<short, Control>();
		public Dictionary<short, Control> Labels = new Dictionary<short, Control>();
		public bool IamOpen;
		public bool IhaveChanged;
		
		public frmICMdwell() : base()
		{
			InitializeComponent();
		}
		
		public void cmdCancel_Click(Object eventSender, EventArgs eventArgs)
		{
			Close();
		}
		
		public void frmICMdwell_Load(Object eventSender, EventArgs eventArgs)
		{
			IamOpen = true;
            MakeControlArrays();
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated key, so this may run only once per form instance;
		/// here it runs from Load.
		/// </summary>
		public void MakeControlArrays()
		{

            // merge the unmanipulatable list of labels and list of text boxes
            // into a dictionary so they can be easily manipulated.

			TextBoxes.Add(12, _Text2_24);
			TextBoxes.Add(0, _Text2_9);
			TextBoxes.Add(1, _Text2_10);
			TextBoxes.Add(2, _Text2_11);
			TextBoxes.Add(3, _Text2_12);
			TextBoxes.Add(4, _Text2_13);
			TextBoxes.Add(5, _Text2_14);
			TextBoxes.Add(6, _Text2_15);
			TextBoxes.Add(7, _Text2_16);
			TextBoxes.Add(8, _Text2_17);
			TextBoxes.Add(9, _Text2_18);
			TextBoxes.Add(10, _Text2_19);
            TextBoxes.Add(11, _Text2_20);
			// The average label keeps the designer's blue fill, so its colour is the one restored
			// on enabled cylinder fields.
			DefaultLabelColor = TextBoxes[12].BackColor;
			
			Labels.Add(0, _L1_0);
			Labels.Add(1, _L1_1);
			Labels.Add(2, _L1_2);
			Labels.Add(3, _L1_3);
			Labels.Add(4, _L1_4);
			Labels.Add(5, _L1_5);
			Labels.Add(6, _L1_6);
			Labels.Add(7, _L1_7);
			Labels.Add(8, _L1_8);
			Labels.Add(9, _L1_9);
			Labels.Add(10, _L1_10);
            Labels.Add(11, _L1_11);
			
			EnableFields(Common.ICMCylinderCount);
		}
		
		private void frmICMdwell_FormClosed(Object eventSender, FormClosedEventArgs eventArgs)
		{
			IamOpen = false;
		}
		
		public void EnableFields(short wNumOfCylinders)
		{
		    short i;
			
		    // Calls made before Load find the dictionaries empty and change nothing.
		    if (TextBoxes.Count == 0)
            {
                return;
            }
		    try
            {
                for (i = 0; i <= 11; i++)
				{
				    Labels[i].Enabled = false;
				    TextBoxes[i].Enabled = false;
				    TextBoxes[i].BackColor = Color.Transparent;
				}
                // A count of 6 enables indices 0 to 5 and leaves 6 to 11 disabled and transparent;
                // 0 or less enables none. Above 12, Labels[12] throws and the catch ends the loop
                // with all twelve enabled.
                for (i = 0; i <= wNumOfCylinders - 1; i++)
				{
				    Labels[i].Enabled = true;
				    TextBoxes[i].Enabled = true;
				    TextBoxes[i].BackColor = DefaultLabelColor;
				}
			}
		    catch
            {
                // If there's either no Labels or no TextBoxes then just return.
            }
		}
	}
}
