/*
 * Lets the user pick the send, receive and background colours and the font. The working state is
 * held only in the BackColor of three colour buttons and in the Font of the font button. Load
 * copies the values from Settings.Default into those buttons. Each dialog handler writes its
 * choice into a button and then calls ShowObj to redraw the labels and the preview. OK copies the
 * buttons back into Settings.Default. MyParameter.bRunType is 0 from construction and becomes 1
 * only in the OK handler, so after the form closes it tells whether OK was pressed; closing any
 * other way leaves the stored settings untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/*
 * 画面仕様 : カラーセレクト＋フォント表示
 * 
 * @file ColorFont.cs
 * @brief カラーセレクト＋フォント表示
 */
namespace SybeVia
{
    public partial class ColorFont : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorFont()
        {
            InitializeComponent();

            MyParameter.bRunType = 0;
        }

        /// <summary>
        /// オブジェクト表示
        /// </summary>
        private void ShowObj()
        {
            // Each label takes its button's colour as its text colour, so the labels show the
            // current choice; the background label therefore shows the background colour as its
            // text.
            lab_Receive.ForeColor = btn_Receive.BackColor;
            lab_Convey.ForeColor = btn_Convey.BackColor;
            lab_BackColor.ForeColor = btn_BackColor.BackColor;

            // RichTextBox
            RTB_FontColor.Text = "";
            // The text is cleared first so that each call rebuilds the preview rather than adding
            // to it; the font and the background apply to the whole box.
            RTB_FontColor.Font = btn_Font.Font;
            RTB_FontColor.BackColor = btn_BackColor.BackColor;
            // Moving the caret to the end makes each SelectedText assignment append, and the
            // SelectionColor set just before it colours only that inserted run; swapping the
            // colour and text lines would colour the wrong text.
            RTB_FontColor.SelectionStart = RTB_FontColor.TextLength;
            RTB_FontColor.SelectionColor = btn_Convey.BackColor;
            RTB_FontColor.SelectedText = " -> Host: Convey\r\n\r\n";
            RTB_FontColor.SelectionColor = btn_Receive.BackColor;
            RTB_FontColor.SelectedText = " <- Scan: Receive\r\n\r\n";
            RTB_FontColor.SelectionColor = btn_Font.BackColor;
            // Example: Tahoma at 12 regular shows as "Font: Tahoma , 12 , Regular".
            RTB_FontColor.SelectedText = "Font: " + btn_Font.Font.Name + " , " +
                 btn_Font.Font.Size +" , "+ btn_Font.Font.Style;
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorFont_Load(object sender, EventArgs e)
        {
            btn_Receive.BackColor = Properties.Settings.Default.My_ReadColor;
            btn_Convey.BackColor = Properties.Settings.Default.My_SendColor;
            btn_BackColor.BackColor = Properties.Settings.Default.My_BackColor;
            btn_Font.Font =  Properties.Settings.Default.My_Font;  
            ShowObj();
        }

        /// <summary>
        /// ボタンカラーセレクト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Color_Click(object sender, EventArgs e)
        {
            // 呼ばれたオブジェクトを取得
            Button btn_col = (Button)sender;
            // The dialog opens on the clicked button's current colour. The three colour buttons
            // share this handler, and the button itself is the one that gets changed.
            colorDialog1.Color = btn_col.BackColor;

            // Cancel leaves both the button and the preview unchanged.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btn_col.BackColor = colorDialog1.Color;
                ShowObj();
            }
        }

        /// <summary>
        /// ラベルカラーセレクト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lab_Color_DoubleClick(object sender, EventArgs e)
        {
            // 呼ばれたオブジェクトを取得
            Label lab_col = (Label)sender;

            // 名前で分岐
            switch (lab_col.Name)
            {
                // lab_BackColor, and any other label, falls to the default branch, so both
                // switches must map the same names to the same buttons.
                case "lab_Receive":
                    colorDialog1.Color = btn_Receive.BackColor;
                    break;
                case "lab_Convey":
                    colorDialog1.Color = btn_Convey.BackColor;
                    break ;
                default:
                    colorDialog1.Color = btn_BackColor.BackColor;
                    break ;
            }

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // 名前で分岐
                switch (lab_col.Name)
                {
                    case "lab_Receive" :
                        btn_Receive.BackColor = colorDialog1.Color;
                        break ;
                    case "lab_Convey" :
                        btn_Convey.BackColor = colorDialog1.Color;
                        break ;
                    default :
                        btn_BackColor.BackColor = colorDialog1.Color;
                        break ;                    
                }
                ShowObj();
            }
        }

        /// <summary>
        /// フォント選択ダイアログ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Font_Click(object sender, EventArgs e)
        {
            // Only OK replaces the font; the font label's double-click reuses this handler.
            fontDialog1.Font = btn_Font.Font ;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                btn_Font.Font = fontDialog1.Font;
                ShowObj();
            }
        }

        /// <summary>
        /// デフォルトボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Default_Click(object sender, EventArgs e)
        {
            // 受信・送信・背景
            btn_Receive.BackColor = Color.Yellow;
            // These values match the settings' own defaults; nothing is stored until OK is
            // pressed.
            btn_Convey.BackColor = Color.Lime;
            btn_BackColor.BackColor = Color.Black;
            btn_Font.Font = new Font("Tahoma", 12);
            ShowObj();
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // This changes Settings.Default only in memory; this form makes no Save call.
            Properties.Settings.Default.My_ReadColor = btn_Receive.BackColor;
            Properties.Settings.Default.My_SendColor = btn_Convey.BackColor;
            Properties.Settings.Default.My_BackColor = btn_BackColor.BackColor;
            Properties.Settings.Default.My_Font = btn_Font.Font;

            MyParameter.bRunType = 1;

            this.Close();
        }
    }
}
