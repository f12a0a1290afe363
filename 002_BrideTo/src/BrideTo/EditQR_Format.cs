/*
 * Lets the user edit the Swiss QR output groups on copies. The constructor copies each of the 36
 * entries' item lists and lengths, and the six group modes, into the form's arrays. The handlers
 * change only the copies of the entry picked in the group and entry boxes. OK writes every copy
 * back, stores the modes, marks the settings unsaved and closes; closing any other way leaves the
 * shared settings as they were.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Edits the Swiss QR edit groups that EditQR_Obj keeps: per group its mode, per entry its
    /// length and its items, picked from the list (QR bill lines, "All") or typed as a character
    /// or its name ("CR", "Space", "F1"). OK keeps the changes and marks the settings unsaved;
    /// closing the window keeps the old ones.
    /// </summary>
    public class EditQR_Format : Form
    {
        private ComboBox cmb_Group, cmb_Mode, cmb_Entry, cmb_Item;
        private NumericUpDown nud_Len;
        private ListBox lst_Item;
        private Button btn_Add, btn_Delete, btn_OK;
        // The groups being edited: items and length per entry, mode per group (index 1 to 6).
        private readonly List<string>[] Items = new List<string>[36];
        private readonly byte[] Len = new byte[36];
        private readonly string[] Mode = new string[7];
        /// <summary>
        /// True while ShowEntry loads an entry into the controls, so the change handlers this fires
        /// do not write those values back into the copies.
        /// </summary>
        private bool Showing;

        public EditQR_Format()
        {
            InitializeComponent();
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
            for (int i = 0; i < 36; i++)
            {
                Items[i] = new List<string>();
                foreach (object Item in EditQR_Obj.List(i).Items) Items[i].Add(Item.ToString());
                Len[i] = MyParameter.OrderLen[i];
            }
            for (int g = 1; g < 7; g++)
            {
                Mode[g] = EditQR_Obj.GroupMode(g);
                cmb_Group.Items.Add("Group " + g);
                cmb_Entry.Items.Add("Entry " + g);
            }
            cmb_Mode.Items.AddRange(new object[] { "0", "1", "2", "3" });
            cmb_Item.Items.Add("All");
            for (int l = 1; l < 35; l++) cmb_Item.Items.Add("L" + l.ToString("00"));
            foreach (string Tag in new[] { "10", "11", "20", "30", "31", "32", "33", "40" }) cmb_Item.Items.Add("L32-" + Tag);
            // Selecting the group first runs ShowEntry while no entry is selected, so it returns
            // at once; selecting the entry then shows entry 0 of group 1.
            cmb_Group.SelectedIndex = 0;
            cmb_Entry.SelectedIndex = 0;
        }

        /// <summary>
        /// Index of the shown entry in the 36-entry arrays, six per group: group 2, entry 3 gives
        /// 1*6+2 = 8.
        /// </summary>
        private int Entry { get { return cmb_Group.SelectedIndex * 6 + cmb_Entry.SelectedIndex; } }

        private void ShowEntry(object sender, EventArgs e)
        {
            if (cmb_Group.SelectedIndex < 0 || cmb_Entry.SelectedIndex < 0) return;
            Showing = true;
            // A mode outside "0" to "3" gives index -1 and leaves the box empty.
            cmb_Mode.SelectedIndex = cmb_Mode.Items.IndexOf(Mode[cmb_Group.SelectedIndex + 1]);
            nud_Len.Value = Len[Entry];
            lst_Item.Items.Clear();
            lst_Item.Items.AddRange(Items[Entry].ToArray());
            Showing = false;
        }

        private void cmb_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Showing) Mode[cmb_Group.SelectedIndex + 1] = cmb_Mode.Text;
        }

        private void nud_Len_ValueChanged(object sender, EventArgs e)
        {
            if (!Showing) Len[Entry] = (byte)nud_Len.Value;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            string Item = cmb_Item.Text;
            if (!cmb_Item.Items.Contains(Item))
            {
                // A character: its name, or the character itself, which is listed by its name.
                byte Code = EditQR_Obj.CharCode(Item);
                string Name = MyParameter.DT_CharSwapSymbol(Code);
                // Accepted only with a nonzero code, and only when the typed text is the
                // character's name or is one character whose name maps back to the same code;
                // anything else is ignored without a message.
                if (Code == 0 || (Name != Item && (Item.Length != 1 || EditQR_Obj.CharCode(Name) != Code))) return;
                // Stored under its name, so a character is listed the same way however it was
                // typed.
                Item = Name;
            }
            Items[Entry].Add(Item);
            lst_Item.Items.Add(Item);
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // The list box shows Items[Entry] in the same order, so one index removes the same
            // item from both.
            int i = lst_Item.SelectedIndex;
            if (i < 0) return;
            Items[Entry].RemoveAt(i);
            lst_Item.Items.RemoveAt(i);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 36; i++)
            {
                EditQR_Obj.List(i).Items.Clear();
                EditQR_Obj.List(i).Items.AddRange(Items[i].ToArray());
                MyParameter.OrderLen[i] = Len[i];
            }
            for (int g = 1; g < 7; g++)
                if (cmb_Mode.Items.Contains(Mode[g])) EditQR_Obj.SetGroupMode(g, Mode[g]);
            MyParameter.blSaveFile = true;
            this.Close();
        }

        private static Label Caption(string Text, int x, int y)
        {
            return new Label { Text = Text, Location = new Point(x, y), AutoSize = true };
        }

        private void InitializeComponent()
        {
            this.cmb_Group = new ComboBox();
            this.cmb_Mode = new ComboBox();
            this.cmb_Entry = new ComboBox();
            this.cmb_Item = new ComboBox();
            this.nud_Len = new NumericUpDown();
            this.lst_Item = new ListBox();
            this.btn_Add = new Button();
            this.btn_Delete = new Button();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.cmb_Group.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_Group.Location = new Point(60, 8);
            this.cmb_Group.Size = new Size(110, 21);
            this.cmb_Group.SelectedIndexChanged += new EventHandler(this.ShowEntry);
            this.cmb_Mode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_Mode.Location = new Point(240, 8);
            this.cmb_Mode.Size = new Size(110, 21);
            this.cmb_Mode.SelectedIndexChanged += new EventHandler(this.cmb_Mode_SelectedIndexChanged);
            this.cmb_Entry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_Entry.Location = new Point(60, 38);
            this.cmb_Entry.Size = new Size(110, 21);
            this.cmb_Entry.SelectedIndexChanged += new EventHandler(this.ShowEntry);
            this.nud_Len.Location = new Point(240, 38);
            this.nud_Len.Maximum = 255;
            this.nud_Len.Size = new Size(110, 21);
            this.nud_Len.ValueChanged += new EventHandler(this.nud_Len_ValueChanged);
            this.lst_Item.Location = new Point(10, 70);
            this.lst_Item.Size = new Size(200, 160);
            this.cmb_Item.Location = new Point(220, 70);
            this.cmb_Item.Size = new Size(130, 21);
            this.btn_Add.Location = new Point(220, 100);
            this.btn_Add.Size = new Size(60, 23);
            this.btn_Add.Text = "Add";
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            this.btn_Delete.Location = new Point(290, 100);
            this.btn_Delete.Size = new Size(60, 23);
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
            this.btn_OK.Location = new Point(290, 207);
            this.btn_OK.Size = new Size(60, 23);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new Size(360, 240);
            this.Controls.AddRange(new Control[] { Caption("Group", 10, 12), this.cmb_Group, Caption("Mode", 190, 12), this.cmb_Mode,
                Caption("Entry", 10, 42), this.cmb_Entry, Caption("Length", 190, 42), this.nud_Len,
                this.lst_Item, this.cmb_Item, this.btn_Add, this.btn_Delete, this.btn_OK });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditQR_Format";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Swiss QR - Edit Format";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
