/*
 * Lets the user build or type one command string in the text box and hand it back through the
 * application settings. The constructor loads the last command from My_Order and resets the shared
 * flag MyParameter.bRunType to 0. Command_Load then parses that command to preselect the three
 * combo boxes, TSB_Default_Click overwrites the text box with a template built from those
 * selections, and TSB_OK_exit_Click stores the text back and sets bRunType to 1 before closing.
 * Commands have the shape '{', a five-character type code, one category letter, then parameters
 * and '}', and both parsing and building rely on bar-ID entries ending in a quoted two-digit
 * number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SybeVia
{
    public partial class Command : Form
    {
        /// <summary>
        /// Runs once per dialog instance, so every opening starts with bRunType at 0 and the text
        /// box holding whatever was last stored in My_Order.
        /// </summary>
        public Command()
        {
            // Must come first because it creates Txt_Parameter and the combo boxes that the next
            // lines and Command_Load use.
            InitializeComponent();
            // Resets the shared flag so it stays 0 unless Send is pressed; closing the form any
            // other way leaves it at 0.
            MyParameter.bRunType = 0;
            // The text put here is what Command_Load parses later, since Load runs after the
            // constructor when the form is first shown.
            Txt_Parameter.Text = Properties.Settings.Default.My_Order;
        }

        /// <summary>
        /// Maps a two-digit barcode ID back to a display name in the ID box format. Any ID not
        /// listed returns an empty string.
        /// </summary>
        private string ShowBarName(string Swap)
        {
            // The returned text has the same name-quote-ID shape as the TSCB_BarID entries, so
            // slicing the last three characters minus the closing quote recovers the same two
            // digits; for example "29" gives "Code 128-\"29\"". IDs 04, 35 to 48 and 63 to 69 have
            // no branch, so they fall through to the empty result, which Command_Load uses to skip
            // setting the box.
            if (Swap == "01") return "Code 39-\"01\"";
            else if (Swap == "02") return "Full ASCII Code 39-\"02\"";
            else if (Swap == "03") return "Code 32-\"03\"";
            else if (Swap == "05") return "Codabar-\"05\"";
            else if (Swap == "06") return "ABC-Codabar-\"06\"";
            else if (Swap == "07") return "CX_code-\"07\"";
            else if (Swap == "08") return "Coupling-\"08\"";
            else if (Swap == "09") return "Interleaved 2 of 5-\"09\"";
            else if (Swap == "10") return "ITF-14-\"10\"";
            else if (Swap == "11") return "ITF-6-\"11\"";
            else if (Swap == "12") return "IATA 2 of 5 (Standard)-\"12\"";
            else if (Swap == "13") return "Matrix 2 of 5-\"13\"";
            else if (Swap == "14") return "Industrial 2 of 5-\"14\"";
            else if (Swap == "15") return "Code 11-\"15\"";
            else if (Swap == "16") return "NEC 2 of 5-\"16\"";
            else if (Swap == "17") return "Toshiba Code-\"17\"";
            else if (Swap == "18") return "MSI Plessey-\"18\"";
            else if (Swap == "19") return "UK Plessey-\"19\"";
            else if (Swap == "20") return "Telepen Code-\"20\"";
            else if (Swap == "21") return "EAN-13-\"21\"";
            else if (Swap == "22") return "UPC-A-\"22\"";
            else if (Swap == "23") return "EAN-8-\"23\"";
            else if (Swap == "24") return "UPC-E-\"24\"";
            else if (Swap == "25") return "ISBN-\"25\"";
            else if (Swap == "26") return "ISSN-\"26\"";
            else if (Swap == "27") return "ISMN-\"27\"";
            else if (Swap == "28") return "Code 93-\"28\"";
            else if (Swap == "29") return "Code 128-\"29\"";
            else if (Swap == "30") return "GS1-128 EAN-128-\"30\"";
            else if (Swap == "31") return "ISBT-128-\"31\"";
            else if (Swap == "32") return "GS1-Databar(RSS-14)-\"32\"";
            else if (Swap == "33") return "Databar-Limited-\"33\"";
            else if (Swap == "34") return "Databar-Expanded-\"34\"";
            else if (Swap == "49") return "GS1-Composite(複合碼)-\"49\"";
            else if (Swap == "50") return "Other Post Code-\"50\"";
            else if (Swap == "51") return "China Post-\"51\"";
            else if (Swap == "52") return "Korea Post-\"52\"";
            else if (Swap == "53") return "Australian Post-\"53\"";
            else if (Swap == "54") return "British Post-\"54\"";
            else if (Swap == "55") return "Canadian Post-\"55\"";
            else if (Swap == "56") return "Japanese Post-\"56\"";
            else if (Swap == "57") return "KIX (Netherlands) Post-\"57\"";
            else if (Swap == "58") return "InfoMail code-\"58\"";
            else if (Swap == "59") return "Intelligent Mail Bar Code-\"59\"";
            else if (Swap == "60") return "Planet code-\"60\"";
            else if (Swap == "61") return "Postal-4i code-\"61\"";
            else if (Swap == "62") return "Postnet code-\"62\"";
            else if (Swap == "70") return "QR-Code-\"70\"";
            else if (Swap == "71") return "Micro-QR-\"71\"";
            else if (Swap == "72") return "PDF417-\"72\"";
            else if (Swap == "73") return "Micro-PDF417-\"73\"";
            else if (Swap == "74") return "Data-Matrix-\"74\"";
            else if (Swap == "75") return "MaxiCode-\"75\"";
            else if (Swap == "76") return "HanXin(Chinese Sensible)-\"76\"";
            else if (Swap == "77") return "Codablock-A-\"77\"";
            else if (Swap == "78") return "Codablock-F-\"78\"";
            else if (Swap == "79") return "Aztec Code-\"79\"";
            else return "";
        }

        /// <summary>
        /// Runs after the constructor has filled the text box and tries to recover the combo
        /// selections from the stored command, so Refresh can rebuild a similar template.
        /// </summary>
        private void Command_Load(object sender, EventArgs e)
        {
            // Only the background colour and the font come from settings; the foreground colour
            // stays the one set in InitializeComponent.
            Txt_Parameter.BackColor = Properties.Settings.Default.My_BackColor;
            Txt_Parameter.Font = Properties.Settings.Default.My_Font;
            // Reading index 6 needs at least seven characters, which also guarantees the five
            // characters read from index 1. Shorter or empty text leaves all three combo boxes
            // untouched.
            if (Txt_Parameter.Text.Length > 6)
            {
                // Index 6 is the category letter after '{' and the five-character code; for
                // "{MG001W5}" that is 'W', giving "Write(W)". Any other character leaves the
                // category box as it was.
                if (Txt_Parameter.Text.Substring(6, 1) == "R") TSCB_Category.Text = "Read(R)";
                else if (Txt_Parameter.Text.Substring(6, 1) == "W") TSCB_Category.Text = "Write(W)";
                else if (Txt_Parameter.Text.Substring(6, 1) == "?") TSCB_Category.Text = "Range(?)";
                else if (Txt_Parameter.Text.Substring(6, 1) == "*") TSCB_Category.Text = "Default(*)";
                // Setting this text can raise TSCB_TypeCode_TextChanged, which may enable the
                // bar-ID box and fill it with the Code 39 entry before the lines below replace it.
                // For "{MSA01W...}" the code read is "MSA01", because the MSA form puts the bar ID
                // straight after "MSA".
                TSCB_TypeCode.Text = Txt_Parameter.Text.Substring(1, 5);
                // The two layouts mirror TSB_Default_Click: MS0xx puts the bar ID after the
                // category letter, at index 7; for "{MS003W29,#00#00}" that is "29". MSA puts it
                // at index 4 before the category; for "{MSA29W01,1;...}" that is also "29". Length
                // above 8 makes sure index 8 exists, and an unknown ID keeps the previous bar-ID
                // text.
                if (Txt_Parameter.Text.Substring(1, 3) == "MS0" && Txt_Parameter.Text.Length > 8 && ShowBarName(Txt_Parameter.Text.Substring(7, 2)) != "")
                    TSCB_BarID.Text = ShowBarName(Txt_Parameter.Text.Substring(7, 2));
                else if (Txt_Parameter.Text.Substring(1, 3) == "MSA" && ShowBarName(Txt_Parameter.Text.Substring(4, 2)) != "")
                    TSCB_BarID.Text = ShowBarName(Txt_Parameter.Text.Substring(4, 2));
                // Applied after the text change above so the enabled state follows the stored
                // command even when the type code read is not a list item.
                if (Txt_Parameter.Text.Substring(1, 2) == "MS") TSCB_BarID.Enabled = true;
                else TSCB_BarID.Enabled = false;
            }
        }

        /// <summary>
        /// Sends nothing itself; it only hands the text back through settings and the shared flag,
        /// then closes the dialog.
        /// </summary>
        private void TSB_OK_exit_Click(object sender, EventArgs e)
        {
            // With an empty text box the click does nothing and the form stays open, so My_Order
            // is never overwritten with an empty command here.
            if (Txt_Parameter.Text.Length > 0)
            {
                Properties.Settings.Default.My_Order = Txt_Parameter.Text;
                // Set only on this path, in contrast to the 0 from the constructor.
                MyParameter.bRunType = 1;
                Close();
            }
        }

        /// <summary>
        /// Replaces the whole text box with a template for the selected category, type code and,
        /// for MS codes, bar ID. Any manual edits are lost.
        /// </summary>
        private void TSB_Default_Click(object sender, EventArgs e)
        {
            // Stays empty when no branch matches, for example an unknown type code or an MSA bar
            // ID without a template, and the text box is then cleared by the last line.
            string Swap = "";
            // Both the category and the type code are needed because every branch below reads the
            // type code, and the read branch also slices the category text.
            if (TSCB_Category.Text.Length < 1 || TSCB_TypeCode.Text.Length < 1) return;
            // Only Write gets full parameter templates; Read, Range and Default all go through the
            // shorter builder in the else branch.
            if (TSCB_Category.Text == "Write(W)")
            {
                // Each write template is fixed text apart from MT013, which takes the current
                // time, and the MS codes, which insert the two-digit bar ID. M VER, M DEF and M
                // CMD produce the same strings here as in the read branch.
                if (TSCB_TypeCode.Text == "M VER") Swap = "{M VERR}";
                else if (TSCB_TypeCode.Text == "M DEF") Swap = "{M DEFW}";
                else if (TSCB_TypeCode.Text == "M CMD") Swap = "{M CMDW}";
                else if (TSCB_TypeCode.Text == "M ALL") Swap = "{M ALL?}";
                else if (TSCB_TypeCode.Text == "M ASK") Swap = "{M ASKW1}";
                else if (TSCB_TypeCode.Text == "MG001") Swap = "{MG001W5}";
                else if (TSCB_TypeCode.Text == "MG002") Swap = "{MG002W6,5,2,1}";
                else if (TSCB_TypeCode.Text == "MG003") Swap = "{MG003W0}";
                else if (TSCB_TypeCode.Text == "MG004") Swap = "{MG004W1}";
                else if (TSCB_TypeCode.Text == "MG005") Swap = "{MG005W1,0,0,1,0}";
                else if (TSCB_TypeCode.Text == "MG006") Swap = "{MG006W16,Wireless Scanner}";
                else if (TSCB_TypeCode.Text == "MG007") Swap = "{MG007W0}";
                else if (TSCB_TypeCode.Text == "MG008") Swap = "{MG008W4,1234}";
                else if (TSCB_TypeCode.Text == "MG009") Swap = "{MG009W9,1,#2C,3,234}";
                else if (TSCB_TypeCode.Text == "MG010") Swap = "{MG010W0}";
                else if (TSCB_TypeCode.Text == "MG011") Swap = "{MG011W0}";
                else if (TSCB_TypeCode.Text == "MG012") Swap = "{MG012W0}";
                else if (TSCB_TypeCode.Text == "MG013") Swap = "{MG013W0}";
                else if (TSCB_TypeCode.Text == "MG014") Swap = "{MG014W0}";
                else if (TSCB_TypeCode.Text == "MG015") Swap = "{MG015W8,#50#72#65#61#6D#62#6C#65}";
                else if (TSCB_TypeCode.Text == "MG016") Swap = "{MG016W9,Postamble}";
                else if (TSCB_TypeCode.Text == "MG017") Swap = "{MG017W2,#0D#0A}";
                else if (TSCB_TypeCode.Text == "MG018") Swap = "{MG018W0,0}";
                else if (TSCB_TypeCode.Text == "MG019") Swap = "{MG019W0}";
                else if (TSCB_TypeCode.Text == "MG020") Swap = "{MG020W0}";
                else if (TSCB_TypeCode.Text == "MG021") Swap = "{MG021W1}";
                else if (TSCB_TypeCode.Text == "MGA00") Swap = "{MGA00W01,4;02,6,5,2,1;03,0;04,1;05,1,0,0,1,0;06,16,Wireless Scanner;07,0;08,4,1234;09,9,1,#2C,3,234;10,0;11,0;12,0;13,0;14,0;15,1,#42;16,1,#45;17,2,#0D#0A;18,0,0;19,0;20,0;21,1}";

                else if (TSCB_TypeCode.Text == "MR001") Swap = "{MR001W2}";
                else if (TSCB_TypeCode.Text == "MR002") Swap = "{MR002W0}";
                else if (TSCB_TypeCode.Text == "MR003") Swap = "{MR003W1}";
                else if (TSCB_TypeCode.Text == "MR004") Swap = "{MR004W0,7,No Read}";
                else if (TSCB_TypeCode.Text == "MR005") Swap = "{MR005W1}";
                else if (TSCB_TypeCode.Text == "MR006") Swap = "{MR006W0}";
                else if (TSCB_TypeCode.Text == "MR007") Swap = "{MR007W6}";
                else if (TSCB_TypeCode.Text == "MR008") Swap = "{MR008W30}";
                else if (TSCB_TypeCode.Text == "MR009") Swap = "{MR009W10}";
                else if (TSCB_TypeCode.Text == "MR010") Swap = "{MR010W0}";
                else if (TSCB_TypeCode.Text == "MR011") Swap = "{MR011W0}";
                else if (TSCB_TypeCode.Text == "MR012") Swap = "{MR012W2}";
                else if (TSCB_TypeCode.Text == "MR013") Swap = "{MR013W1,G}";
                else if (TSCB_TypeCode.Text == "MR014") Swap = "{MR014W7,#80#00#80#00#F8#F8#00}";
                else if (TSCB_TypeCode.Text == "MR015") Swap = "{MR015W0}";
                else if (TSCB_TypeCode.Text == "MRA00") Swap = "{MRA00W01,2;02,0;03,0;04,0,7,No Read;05,1;06,0;07,6;08,30;09,10;10,0;11,0;12,2;13,7,#80#00#F8#80#F8#F8#00;14,1,#53;15,0}";

                else if (TSCB_TypeCode.Text == "MT001") Swap = "{MT001W1}";
                else if (TSCB_TypeCode.Text == "MT002") Swap = "{MT002W1}";
                else if (TSCB_TypeCode.Text == "MT003") Swap = "{MT003W15}";
                else if (TSCB_TypeCode.Text == "MT004") Swap = "{MT004W1}";
                else if (TSCB_TypeCode.Text == "MT005") Swap = "{MT005W0}";
                else if (TSCB_TypeCode.Text == "MT006") Swap = "{MT006W0}";
                else if (TSCB_TypeCode.Text == "MT007") Swap = "{MT007W3,0}";
                else if (TSCB_TypeCode.Text == "MT008") Swap = "{MT008W3}";
                else if (TSCB_TypeCode.Text == "MT009") Swap = "{MT009W0}";
                else if (TSCB_TypeCode.Text == "MT010") Swap = "{MT010W0}";
                else if (TSCB_TypeCode.Text == "MT011") Swap = "{MT011W0}";
                else if (TSCB_TypeCode.Text == "MT012") Swap = "{MT012W0}";
                else if (TSCB_TypeCode.Text == "MT013")
                {
                    // Substring(2, 2) keeps the last two digits of a four-digit year; each later
                    // part is padded to two digits, so month 3 becomes "03".
                    string Year = System.DateTime.Now.Year.ToString().Substring(2, 2);
                    string Month = System.DateTime.Now.Month.ToString().PadLeft(2, '0');
                    string Day = System.DateTime.Now.Day.ToString().PadLeft(2, '0');
                    string Hour = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                    string minute = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                    string Second = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                    // Produces twelve digits in year, month, day, hour, minute, second order, for
                    // example "{MT013W" followed by the twelve digits and "}".
                    Swap = "{MT013W" + Year + Month + Day + Hour + minute + Second + "}";
                }
                else if (TSCB_TypeCode.Text == "MT014") Swap = "{MT014W0}";
                else if (TSCB_TypeCode.Text == "MT015") Swap = "{MT015W1}";
                else if (TSCB_TypeCode.Text == "MT016") Swap = "{MT016W5}";
                else if (TSCB_TypeCode.Text == "MTA00") Swap = "{MTA00W01,1;02,1;03,15;04,1;05,0;06,0;07,3,0;08,3;09,0;10,0;11,0;12,0;14,1,#53;15,1;16,5}";
                else if (TSCB_TypeCode.Text == "MS001") Swap = "{MS001W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",1}";
                else if (TSCB_TypeCode.Text == "MS002") Swap = "{MS002W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",1,48}";
                else if (TSCB_TypeCode.Text == "MS003") Swap = "{MS003W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",#00#00}";
                else if (TSCB_TypeCode.Text == "MS004") Swap = "{MS004W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0}";
                else if (TSCB_TypeCode.Text == "MS005") Swap = "{MS005W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",1}";
                else if (TSCB_TypeCode.Text == "MS006") Swap = "{MS006W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0}";
                else if (TSCB_TypeCode.Text == "MS007") Swap = "{MS007W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0}";
                else if (TSCB_TypeCode.Text == "MS008") Swap = "{MS008W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0}";
                else if (TSCB_TypeCode.Text == "MS009") Swap = "{MS009W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0,#00}";
                else if (TSCB_TypeCode.Text == "MS010") Swap = "{MS010W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0}";
                else if (TSCB_TypeCode.Text == "MS011") Swap = "{MS011W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0}";
                else if (TSCB_TypeCode.Text == "MS012") Swap = "{MS012W" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + ",0}";
                else if (TSCB_TypeCode.Text == "MSA")
                {
                    // Like MS001 to MS012 above, this reads the bar ID from the entry's last three
                    // characters minus the closing quote; for "Code 128-\"29\"" Length-3 points at
                    // "29". A bar-ID text shorter than three characters would make Substring
                    // throw. Bar IDs without a branch here, such as 04 or 27, leave the text box
                    // empty.
                    if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "01") Swap = "{MSA01W01,1;02,1,99;03,bM;04,1;06,0}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "02") Swap = "{MSA02W01,1;03,bF}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "03") Swap = "{MSA03W01,1;03,<B;06,0}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "05") Swap = "{MSA05W01,1;02,1,99;03,a-;04,1;05,2;06,0;07,1;08,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "06") Swap = "{MSA06W01,1;09,1,#3D}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "07") Swap = "{MSA07W01,1;09,1,#3D}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "08") Swap = "{MSA08W01,1;09,1,#3D}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "09") Swap = "{MSA09W01,1;02,1,99;03,e-;04,1;06,0}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "10") Swap = "{MSA10W01,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "11") Swap = "{MSA11W01,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "12") Swap = "{MSA12W01,1;02,1,99;03,f-;04,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "13") Swap = "{MSA13W01,1;02,1,99;03,v-;04,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "14") Swap = "{MSA14W01,1;02,1,99;03,I-;04,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "15") Swap = "{MSA15W01,1;02,1,99;03,H-;04,1;05,0}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "16") Swap = "{MSA16W01,1;02,2,80;03,Yn;04,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "17") Swap = "{MSA17W01,1;02,1,99;03, ;04,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "18") Swap = "{MSA18W01,1;02,1,99;03,m-;04,1;05,2}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "19") Swap = "{MSA19W01,1;02,2,99;03,n-;04,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "20") Swap = "{MSA20W01,1;03, T;07,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "21") Swap = "{MSA21W01,1;03,dD;04,2;06,1;08,1;10,1;11,1;12,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "22") Swap = "{MSA22W01,1;03,cA;04,2;06,1;07,1;08,1;10,1;11,1;12,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "23") Swap = "{MSA23W01,1;03,d8;04,2;06,1;07,1;08,1;10,1;11,1;12,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "24") Swap = "{MSA24W01,1;03,cE;04,2;05,1;06,1;07,1;08,1;10,1;11,1;12,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "25") Swap = "{MSA25W01,1;07,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "26") Swap = "{MSA26W01,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "28") Swap = "{MSA28W01,1;02,1,99;03,i-;04,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "29") Swap = "{MSA29W01,1;02,1,99;03,jC}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "30") Swap = "{MSA30W01,1;02,1,99;03,jG;07,1;09,1,#31}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "31") Swap = "{MSA31W01,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "32") Swap = "{MSA32W01,1;03,R-;04,2;05,1;06,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "33") Swap = "{MSA33W01,1;03,#7B#6C;04,2;06,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "34") Swap = "{MSA34W01,1;02,1,99;03,#7D#65;05,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "49") Swap = "{MSA49W01,1;02,1,2435;03,y ;04,1;05,1;06,1;07,2;08,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "50") Swap = "{MSA50W01,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "51") Swap = "{MSA51W01,1;02,2,80;03,QH}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "52") Swap = "{MSA52W01,1;02,2,80;03,?k;04,2}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "70") Swap = "{MSA70W01,1;02,1,4000;03,s2}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "71") Swap = "{MSA71W01,1}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "72") Swap = "{MSA72W01,1;02,1,2750;03,r2}";
                    else if (TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) == "73") Swap = "{MSA73W01,1;02,1,366;03,Rr}";
                }
                else if (TSCB_TypeCode.Text == "ME001") Swap = "{ME001W1,0}";
                else if (TSCB_TypeCode.Text == "ME002") Swap = "{ME002W0,1}";
                else if (TSCB_TypeCode.Text == "ME003") Swap = "{ME003W1,1,99}";
                else if (TSCB_TypeCode.Text == "ME004") Swap = "{ME004W1,#1100F0}";
                else if (TSCB_TypeCode.Text == "ME005") Swap = "{ME005W1,4,2,AB}";
                else if (TSCB_TypeCode.Text == "ME006") Swap = "{ME006W1,3,4,1,A,1}";
                else if (TSCB_TypeCode.Text == "ME007") Swap = "{ME007W1,4,2,AB}";
                else if (TSCB_TypeCode.Text == "ME008") Swap = "{ME008W1,4,2134}";
            }
            else
            {
                // The category letter is the second-to-last character of the category text:
                // "Read(R)" gives 'R', "Range(?)" gives '?', "Default(*)" gives '*'. With Range
                // and Code 128, MS003 becomes "{MS003?29}", MSA becomes "{MSA29?}", ME001 becomes
                // "{ME001?0}" and MG001 becomes "{MG001?}". The MS0 and MSA layouts match the
                // positions Command_Load reads back, and the three-character prefix test needs a
                // type code of at least three characters.
                if (TSCB_TypeCode.Text == "M VER") Swap = "{M VERR}";
                else if (TSCB_TypeCode.Text == "M DEF") Swap = "{M DEFW}";
                else if (TSCB_TypeCode.Text == "M CMD") Swap = "{M CMDW}";
                else if (TSCB_TypeCode.Text == "MT013") Swap = "{MT013R}";
                else if (TSCB_TypeCode.Text == "MSA") Swap = "{MSA" + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + TSCB_Category.Text.Substring(TSCB_Category.Text.Length - 2, 1) + "}";
                else if (TSCB_TypeCode.Text.Substring(0, 3) == "MS0") Swap = "{" + TSCB_TypeCode.Text + TSCB_Category.Text.Substring(TSCB_Category.Text.Length - 2, 1) + TSCB_BarID.Text.Substring(TSCB_BarID.Text.Length - 3, 2) + "}";
                else if (TSCB_TypeCode.Text.Substring(0, 3) == "ME0") Swap = "{" + TSCB_TypeCode.Text + TSCB_Category.Text.Substring(TSCB_Category.Text.Length - 2, 1) + "0}";
                else Swap = "{" + TSCB_TypeCode.Text + TSCB_Category.Text.Substring(TSCB_Category.Text.Length - 2, 1) + "}";
            }
            // Assigned on every path that passes the guard, including the empty result.
            Txt_Parameter.Text = Swap;
        }

        /// <summary>
        /// Keeps the bar-ID box in step with the type code, since only the MS codes use a bar ID.
        /// </summary>
        private void TSCB_TypeCode_TextChanged(object sender, EventArgs e)
        {
            // StartsWith covers MS001 to MS012 and MSA, and also the five-character codes
            // Command_Load reads, such as "MSA01".
            if (TSCB_TypeCode.Text.StartsWith("MS"))
            {
                // Disabling the box elsewhere does not clear its text, so an earlier bar ID stays
                // visible but is ignored by the non-MS templates.
                TSCB_BarID.Enabled = true;
                // Gives the box a value whose last three characters can be sliced, so a later
                // Refresh on an MS code has a bar ID to insert.
                if (TSCB_BarID.Text.Length < 1) TSCB_BarID.Text = "Code 39-\"01\"";
            }
            else
                TSCB_BarID.Enabled = false;
        }
    }
}
