/*
 * A dialog built in code that keeps the main form it was opened from, starts its check box from
 * that form's admin flag and, when OK is pressed, writes the box's state to three properties of
 * that form and then closes itself.
 */
using System;
using System.Windows.Forms;

namespace WLKB232_Configuration
{
    // Admin access dialog: turns the admin-only controls, the store setup menu item and the admin
    // label of the main form on or off.
    public class Admin : Form
    {
        private Form1 main;
        private CheckBox checkBoxAdmin;
        private Button buttonOK;

        public Admin(Form1 mainform)
        {
            this.main = mainform;

            this.checkBoxAdmin = new CheckBox();
            this.checkBoxAdmin.Location = new System.Drawing.Point(12, 12);
            this.checkBoxAdmin.Size = new System.Drawing.Size(160, 24);
            this.checkBoxAdmin.Text = "Admin access";
            // Because the box starts from the current flag, pressing OK without a change leaves
            // all three settings as they were.
            this.checkBoxAdmin.Checked = mainform.SetAdminAccess;

            this.buttonOK = new Button();
            this.buttonOK.Location = new System.Drawing.Point(12, 44);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);

            this.ClientSize = new System.Drawing.Size(190, 80);
            this.Controls.Add(this.checkBoxAdmin);
            this.Controls.Add(this.buttonOK);
            // Pressing Enter in the dialog presses OK.
            this.AcceptButton = this.buttonOK;
            this.Text = "Admin";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            main.SetAdminAccess = checkBoxAdmin.Checked;
            main.store_setup_menu_item = checkBoxAdmin.Checked;
            main.AdminAccessLabelVisibiliy = checkBoxAdmin.Checked;
            this.Close();
        }
    }
}
