/*
 * A small dialog whose text box and OK button are built in the constructor rather than in a
 * separate layout method. OK stores the typed text in MyFunction.ShowOrder and sets
 * MyFunction.bRunType to 1.
 */
using System;
using System.Windows.Forms;

namespace Uart_Ymode
{
    /// <summary>
    /// Takes the raw text MainF1 sends to the port. OK hands it back in MyFunction.ShowOrder.
    /// </summary>
    public class SendOrder : Form
    {
        private TextBox txt_Order;
        private Button btn_OK;

        public SendOrder()
        {
            txt_Order = new TextBox();
            btn_OK = new Button();
            SuspendLayout();
            txt_Order.Location = new System.Drawing.Point(10, 12);
            txt_Order.Name = "txt_Order";
            txt_Order.Size = new System.Drawing.Size(240, 22);
            txt_Order.TabIndex = 0;
            btn_OK.Location = new System.Drawing.Point(260, 10);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new System.Drawing.Size(55, 23);
            btn_OK.TabIndex = 1;
            btn_OK.Text = "OK";
            btn_OK.Click += new EventHandler(btn_OK_Click);
            // Enter in the text box clicks OK, so the order can be sent from the keyboard alone.
            AcceptButton = btn_OK;
            ClientSize = new System.Drawing.Size(325, 45);
            Controls.Add(txt_Order);
            Controls.Add(btn_OK);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SendOrder";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Send";
            ResumeLayout(false);
            PerformLayout();
            // Stays 0 unless OK is clicked, so closing the dialog any other way sends nothing.
            MyFunction.bRunType = 0;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The text is stored before the flag, so it is in place once bRunType reads 1. An
            // empty box still sets 1, with an empty string.
            MyFunction.ShowOrder = txt_Order.Text;
            MyFunction.bRunType = 1;
            Close();
        }
    }
}
