/*
 * Borderless single-line strip showing a fixed notice about an automatically deleted call log.
 */
using System;
using System.Windows.Forms;

namespace GalleMex.Forms
{
	public partial class frmDeletedMessage : Form
    {
		public frmDeletedMessage()
        {
            InitializeComponent();
        }

		private void label1_Click(object sender, EventArgs e)
        {
            
        }
    }
}
