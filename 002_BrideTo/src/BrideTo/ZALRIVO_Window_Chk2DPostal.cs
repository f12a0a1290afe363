using System;

namespace BrideTo
{
    public partial class ZALRIVO_Window
    {
        //GS1 DataBar(RSS)類型
        private byte Chk27DataBar(string TxtStr)
        {
            // ItemIndex is reset to 1 on every call before any name is tested, so a 2 left by an
            // earlier lookup never leaks into this one. An unmatched name still changes ItemIndex,
            // even though the method then returns 0.
            ItemIndex = 1;
            //10.11.1.GS1 DataBar(RSS)狀態
            //10.11.2.GS1 DataBar(RSS)Check digit
            //10.11.4.GS1 DataBar(RSS)Prefix number
            //10.11.6.GS1 DataBar(RSS)Stacked / Omnidiectional
            if (TxtStr == "GS1 DataBar State" || TxtStr == "Omnidirectional/Truncated -14 State")
            {//GS1 DataBar State
                // Each display name is matched against two spellings, the GS1 DataBar label and
                // the Omnidirectional/Truncated label. Both must map to the same Place and Index,
                // or the two lists would write to different table entries.
                MyParameter.CheckTab_Place = 93;//進入93位置
                MyParameter.CheckTab_Index = 0;
                //QR_Code Barcode 的時候,預設為開啟
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 4;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Check digit" || TxtStr == "Omnidirectional/Truncated -14 CD")
            {//10.11.2.GS1 DataBar(RSS)Check digit
                MyParameter.CheckTab_Place = 93;//進入93位置
                MyParameter.CheckTab_Index = 1;
                // Unlike State and Prefix, Check digit has no Check_RunLineType test. Only the
                // Run_LineType == 0 with ScannerNumbers_Tab == 54 combination raises its default
                // to 2.
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 2;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Prefix number" || TxtStr == "Omnidirectional/Truncated -14 Prefix")
            {//10.11.4.GS1 DataBar(RSS)Prefix number
                MyParameter.CheckTab_Place = 93;//進入93位置
                MyParameter.CheckTab_Index = 2;
                //QR_Code Barcode 的時候,預設為開啟
                if (MyParameter.Check_RunLineType("0000011110"))
                    DefaultIndex = 2;
                else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 3;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Stacked / Omnidiectional" || TxtStr == "Omnidirectional/Truncated -14 Stacked")
            {//10.11.6.GS1 DataBar(RSS)Stacked / Omnidiectional
                MyParameter.CheckTab_Place = 93;//進入93位置
                MyParameter.CheckTab_Index = 3;
                // The Stacked option gets a fixed default of 2, with no dependence on the run line
                // type or the scanner number.
                DefaultIndex = 2;

                return 4;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (GS1 DataBar)" || TxtStr == "Set Code ID (Omnidirectional/Truncated)")
            {//10.11.9.Set Code ID(GS1 DataBar (RSS))
                // Set Code ID entries for each DataBar family sit one Place after their family's
                // main Place: 94 after 93, 97 after 96 and 102 after 99. Each always uses Index 2
                // with a default of 0 and return code 152.
                MyParameter.CheckTab_Place = 94;//進入94位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            //GS1 DataBar Limited
            //10.13.1.GS1 DataBar(RSS)Limited狀態
            //10.13.2.GS1 DataBar(RSS)Check digit
            //10.13.4.GS1 DataBar(RSS)Prefix number
            else if (TxtStr == "GS1 DataBar Limited" || TxtStr == "Limited State")
            {//10.13.1.GS1 DataBar(RSS)Limited狀態
                MyParameter.CheckTab_Place = 96;//進入96位置
                MyParameter.CheckTab_Index = 0;
                //QR_Code Barcode 的時候,預設為開啟
                if (MyParameter.Check_RunLineType("0000000110"))
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 4;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Limited Check digit" || TxtStr == "Limited CD")
            {//10.13.2.GS1 DataBar(RSS)Check digit
                MyParameter.CheckTab_Place = 96;//進入96位置
                MyParameter.CheckTab_Index = 1;
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 2;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Limited Prefix number" || TxtStr == "Limited Prefix")
            {//10.13.4.GS1 DataBar(RSS)Prefix number
                MyParameter.CheckTab_Place = 96;//進入96位置
                MyParameter.CheckTab_Index = 2;
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 3;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (GS1 DataBar Limited)" || TxtStr == "Set Code ID (Limited)")
            {//10.13.7.Set Code ID(GS1 DataBar (RSS) Limited)
                MyParameter.CheckTab_Place = 97;//進入97位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            //GS1 DataBar Expanded
            //10.15.1.GS1 DataBar(RSS)Expanded狀態
            //10.15.5.GS1 DataBar(RSS)Expanded Stacked
            //10.15.7.GS1 DataBar(RSS)Expanded Length Min
            //10.15.7.GS1 DataBar(RSS)Expanded Length Max
            else if (TxtStr == "GS1 DataBar Expanded" || TxtStr == "Expanded State")
            {//10.15.1.GS1 DataBar(RSS)Expanded狀態
                MyParameter.CheckTab_Place = 99;//進入99位置
                MyParameter.CheckTab_Index = 0;
                //QR_Code Barcode 的時候,預設為開啟
                if (MyParameter.Check_RunLineType("0000000110"))
                    DefaultIndex = 2;
                else if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                    DefaultIndex = 2;
                else
                    DefaultIndex = 1;

                return 4;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Expanded Stacked" || TxtStr == "Expanded Stacked")
            {//10.15.5.GS1 DataBar(RSS)Expanded Stacked
                MyParameter.CheckTab_Place = 99;//進入99位置
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 2;

                return 4;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Expanded Length Min" || TxtStr == "Expanded Length Min")
            {//10.15.7.GS1 DataBar(RSS)Expanded Length Min
                MyParameter.CheckTab_Place = 100;//進入100位置
                MyParameter.CheckTab_Index = 9;
                // DefaultIndex is set before the branch only so it has a value whichever way the
                // test goes. Both branches overwrite it, so editing this line alone changes
                // nothing.
                DefaultIndex = 1;//此預設值僅避免下面的 if 條件句無條件動作而已
                //Check_RunLineType這個函數若沒有全符合，則回傳False,避免出現錯誤
                if (MyParameter.Check_RunLineType("0000000110"))
                {//Composite CC-A CC-B on QR_Code Barcode 的時候,預設為110
                    // When Check_RunLineType("0000000110") matches, the minimum length defaults to
                    // 4 inside a 4..74 range. Otherwise the next branch defaults to 1 inside a
                    // 1..99 range. DefaultIndex must stay inside the
                    // BarCode_MinLen..BarCode_MaxLen range set beside it.
                    DefaultIndex = 4;
                    BarCode_MinLen = 4;
                    BarCode_MaxLen = 74;
                }
                else
                {//DynamicProperty.LenMinDefaultT
                    DefaultIndex = 1;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                // Return code 10 pairs with BarCode_MinLen and BarCode_MaxLen. Every branch that
                // returns 10 sets both, so the editable number control gets a range for the
                // current item rather than one left over from an earlier lookup.
                return 10;//顯示可輸入式數字下拉式選單
            }
            else if (TxtStr == "GS1 DataBar Expanded Length Max" || TxtStr == "Expanded Length Max")
            {//10.15.7.GS1 DataBar(RSS)Expanded,Length Max
                MyParameter.CheckTab_Place = 101;//進入101位置
                MyParameter.CheckTab_Index = 9;
                // Both branches below also set 74, so this value and the branch values have to be
                // changed together. Only the allowed range differs between them: 4..74 or 1..99.
                DefaultIndex = 74;//此預設值僅避免下面的 if 條件句無條件動作而已
                if (MyParameter.Check_RunLineType("0000000110"))
                {//QR_Code Barcode
                    // 74 is the upper end of the 4..74 range set here. The default sits at the
                    // maximum, mirroring Length Min, whose default sits at the minimum of 4.
                    DefaultIndex = 74;
                    BarCode_MinLen = 4;
                    BarCode_MaxLen = 74;
                }
                else
                {//DynamicProperty.LenMaxDefaultT
                    // 74 stays the default even though this branch widens the range to 1..99. A
                    // maximum of 74 is therefore a value inside the range, not its end.
                    DefaultIndex = 74;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 99;
                }
                return 10;//顯示可輸入式數字下拉式選單
            }
            else if (TxtStr == "Set Code ID (GS1 DataBar Expanded)" || TxtStr == "Set Code ID (Expanded)")
            {//10.15.10.Set Code ID(GS1 DataBar (RSS) Expanded)
                MyParameter.CheckTab_Place = 102;//進入102位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            // A return of 0 means the name matched no entry. In that case Place, Index and the
            // defaults are left as an earlier lookup set them, and only ItemIndex has been reset.
            return 0;
        }

        //GS1-Composite
        private byte Chk29_GS1_Other(string TxtStr)
        {
            // ItemIndex is reset first so that no 2 set elsewhere carries over into these entries.
            ItemIndex = 1;
            if (TxtStr == "GS1 Composite State")
            {//10.7.1 GS1 Composite狀態
                MyParameter.CheckTab_Place = 256;//10.7.1進入256位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;//顯示下拉式選單
            }


            else if (TxtStr == "UPC/EAN Version (Composite)")
            {//10.7.2 UPC/EAN Version (Composite)
                // State, UPC/EAN Version and Required all share Place 256 and are told apart only
                // by CheckTab_Index 0, 1 and 2. Moving one index would make two settings address
                // the same entry.
                MyParameter.CheckTab_Place = 256;//10.7.2 UPC/EAN Version (Composite)
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;

                return 1;//顯示下拉式選單
            }
            else if (TxtStr == "Required")
            {//10.7.2.1 Required
                MyParameter.CheckTab_Place = 256;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;

                return 1;//顯示下拉式選單
            }


            else if (TxtStr == "GS1 Composite Length Min")
            {//10.7.9.1 GS1 Composite Length Min
                // Length Min and Max use Place 257 and 259, two apart, with Index 10 and return
                // code 100. The default goes to DefaultIndexInt rather than DefaultIndex, because
                // values such as 2435 are larger than the option-index defaults used elsewhere.
                MyParameter.CheckTab_Place = 257;//10.7.9 GS1 Length Min/Max進入257位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 2435;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "GS1 Composite Length Max")
            {//10.7.9.2 GS1 Composite Length Max
                MyParameter.CheckTab_Place = 259;//10.7.9進入259位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 2435;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (GS1 Composite)")
            {//10.7.10.Set Code ID(GS1 Composite)
                MyParameter.CheckTab_Place = 261;//進入10.7.10.Set Code ID位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;//顯示下拉式選單
            }

            //10.16.GPC(General Purpose Coupons)
            else if (TxtStr == "UPC-A and EAN-13 with Extended Coupon ")
            {//10.16.1 Coupon狀態
                // Coupon state and Coupon GS1 DataBar Output share Place 263 and are told apart
                // only by Index 1 and 2.
                MyParameter.CheckTab_Place = 263;//10.16.1 Coupon狀態
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;

                return 6;//顯示下拉式選單
            }

            else if (TxtStr == "Coupon GS1 DataBar Output")
            {//10.16.2 GPC狀態
                MyParameter.CheckTab_Place = 263;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;

                return 4;//顯示下拉式選單
            }


            else if (TxtStr == "GS1 Emulation State")
            {//10.17.GS1 Emulation
                MyParameter.CheckTab_Place = 264;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;

                return 39;//顯示下拉式選單
            }

            return 0;
        }

        //check39+Composite 1D
        private byte Chk39Composite1D(string TxtStr)
        {
            // ItemIndex is reset to 1 here. The GS1-AI State branch is the only one in this method
            // that raises it to 2.
            ItemIndex = 1;
            //15.4 Code 128 Emulation項目
            #region 15.4.Code 128 Emulation
            if (TxtStr == "Code 128/Code 93 Special")
            {//15.4.1.Code 128 Emulation狀態
                MyParameter.CheckTab_Place = 79;//進入17-1位置
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;

                return 2;//顯示下拉式選單
            }

            //15.6.Code 128 FUNC1
            else if (TxtStr == "Code 128 FUNC1")
            {//15.6.2.Code128 FUNC1 State
                MyParameter.CheckTab_Place = 84;//進入17-2位置
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 2;//用Index決定option的顯示位置（1基底）

                return 3;
            }
            #endregion

            //15.8.GS1 DataBar FUNC1
            else if (TxtStr == "GS1 DataBar FUNC1")
            {//依 index 覆蓋區塊整理，索引(第一頁index)設定 [15.8.GS1 DataBar 設定]
                // This item reuses Place 99, the same Place that Chk27DataBar uses for GS1 DataBar
                // Expanded, but with Index 1. The two methods therefore address the same Place
                // through different indexes.
                MyParameter.CheckTab_Place = 99;//進入17-25位置(8.GS1DataBar FUNC1)
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;//用Index決定option的顯示位置（1基底）
                return 3;
            }

            //15.17.1 GS1_128/GS1_DataBar Define FUNC1
            else if (TxtStr == "Code 128/GS1 DataBar Define FUNC1")
            {//Code 128 Define FUNC1 & GS1 DataBar Define FUNC1
                //上面兩個 List id 不同，但都屬於同一個,所以仍歸此類別
                MyParameter.CheckTab_Place = 92;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 0;
                return 151;
            }

            //15.18.1.GS1-AI State 狀態(08.每次Set都會覆蓋區塊特別記錄3個索引:1.第一個 CheckTab_Place，2.結果有數值的 Index，3. DefaultIndex)
            else if (TxtStr == "GS1-AI State")
            {//分散設定在各自76,77,78,79,80頁面(狀態為兩層選項所以要特別記錄)，所以 Index 之後要一起記錄
                // The choice of which page and item to land on after a set is made by ZALRIVO from
                // Place 180 and Index 4. These three values, Place, Index and default, are
                // recorded together because the state spans two levels of options.
                MyParameter.CheckTab_Place = 180;//在設定完成後, 會由 ZALRIVO 來確定要停留在哪一頁
                MyParameter.CheckTab_Index = 4;//要記錄設定的位置為第幾項，在設定完成後, 會由 ZALRIVO 來確定要停留在哪一項
                DefaultIndex = 1;//這裡的 default 值設成1
                // An ItemIndex of 2 marks this entry as a two-level option. It is the only case in
                // this method that departs from the reset value of 1.
                ItemIndex = 2;
                return 67;
            }

            //15.19.GTIN-PI(EAN/UPC) GTIN-PI
            else if (TxtStr == "GTIN-PI(EAN/UPC)")
            {//GTIN-PI(EAN/UPC) Numbers
                MyParameter.CheckTab_Place = 85;//10.15.6 GS1-128 FUNC1狀態
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 0;
                // The range for GTIN-PI is 0..9 with a default of 0, so 0 is a valid choice here,
                // unlike the length ranges that start at 1 or more.
                BarCode_MinLen = 0;
                BarCode_MaxLen = 9;

                return 10;//顯示下拉式選單
            }

            //15.20.GTIN=14
            else if (TxtStr == "GTIN-14(EAN/UPC/ITF) State" || TxtStr == "GTIN-16(EAN/UPC/ITF) State" ||
                     TxtStr == "GTIN-13(GS1 128/GS1 DataBar) State" || TxtStr == "GTIN-14(GS1 128/GS1 DataBar) State")
            {
                MyParameter.CheckTab_Place = 84;//進入15.20.個項目
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;//用Index決定option的顯示位置（1基底）

                return 205;
            }

            return 0;
        }

        //28.2D barcodes項目
        private byte Chk28_2Dbarcode(string TxtStr)
        {
            // ItemIndex is reset to 1 on every call, and no branch in this method changes it.
            ItemIndex = 1;
            #region PDF_417

            if (TxtStr == "PDF417 State")
            {//28.1.1.暫存PDF_417狀態
                MyParameter.CheckTab_Place = 156;//28.1進入156位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;//28.1.1.PDF_417狀態

                return 4;
            }
            else if (TxtStr == "PDF417 Length Min")
            {//28.1.15.1 Length Min.
                // Length Min and Max Places are always two apart: 24 and 26 here, then 96/98,
                // 100/102 and 385/387. Each Length Max entry assumes its Min occupies the Place
                // just before it.
                MyParameter.CheckTab_Place = 24;//28.1.15 PDF417 Length Min/Max進入24位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 2710;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "PDF417 Length Max")
            {//28.1.15.2 Length Max.
                MyParameter.CheckTab_Place = 26;//28.1.15 PDF417 Length Min/Max進入26位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 2710;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (PDF417)")
            {//28.1.16.Set Code ID (PDF417)
                MyParameter.CheckTab_Place = 157;//進入28.1.16.Set Code ID (PDF417)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            #endregion
            //28.2 QR_Code
            #region QR_Code
            else if (TxtStr == "QR Code State")
            {//28.2.1.QRCode 狀態
                MyParameter.CheckTab_Place = 62;//28.2 進入62位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;//28.2.1 QR Code 預設為 Enable

                return 4;
            }
            else if (TxtStr == "Micro-QR State")
            {//28.2.3.Micro-QR 狀態
                MyParameter.CheckTab_Place = 62;//28.2 進入62位置
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;//28.2.3 Micro-QR 預設為 Enable

                return 4;
            }
            else if (TxtStr == "QR Code Length Min")
            {//28.2.9.1.QR Code Length Min.
                // Places 96 and 100 here numerically equal Places used in Chk27DataBar. The method
                // the caller dispatches to decides which table is meant.
                MyParameter.CheckTab_Place = 96;//28.2.9.QR Code Length Min/Max進入96位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "QR Code Length Max")
            {//28.2.9.2.QR Code Length Max.
                MyParameter.CheckTab_Place = 98;//28.2.9.QR Code Length Min/Max進入98位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (QR Code)")
            {//28.2.10.Set Code ID(QR Code)
                MyParameter.CheckTab_Place = 58;//進入28.2.10位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            #endregion

            //28.3.DataMatrix狀態
            #region Data Matrix
            else if (TxtStr == "Data Matrix State")
            {//28.3.1.Data Matrix狀態
                MyParameter.CheckTab_Place = 85;//28.3.1 Data Matrix狀態
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;

                return 4;
            }
            else if (TxtStr == "Data Matrix Length Min")
            {//28.3.15.1 Length Min.
                MyParameter.CheckTab_Place = 100;//28.3.15.Data Matrix Length Min/Max進入100位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 3116;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Data Matrix Length Max")
            {//28.3.15.2 Length Max.
                MyParameter.CheckTab_Place = 102;//28.3.15.Data Matrix Length Min/Max進入102位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 3116;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Data Matrix)")
            {//28.3.16.Set Code ID(Data Matrix)
                MyParameter.CheckTab_Place = 60;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            #endregion
            #region Other 2D
            else if (TxtStr == "Negative Barcode")
            {//28.9.Negative Barcode true
                MyParameter.CheckTab_Place = 149;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;

                return 4;
            }

            #endregion
            #region Han_Xin_Code

            //28.8 Han_Xin_Code
            else if (TxtStr == "Han Xin Code State")
            {//28.8.1.Han_Xin_Code 狀態
                // Han Xin Code Place 384 and Length Max 387 numerically equal DotCode Set Code ID
                // 384 and Grid Matrix Set Code ID 387 in Chk50_2D_Other. The dispatching method
                // keeps them apart.
                MyParameter.CheckTab_Place = 384;//28.8 進入384位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }
            else if (TxtStr == "Han Xin Code Length Min")
            {//28.8.5.1 Length Min.
                MyParameter.CheckTab_Place = 385;//28.8.5 Han_Xin_Code Length Min/Max進入385位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Han Xin Code Length Max")
            {//28.8.5.2 Length Max.
                MyParameter.CheckTab_Place = 387;//28.8.5 Han_Xin_Code Length Min/Max進入387位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Han Xin Code)")
            {//28.8.6.Set Code ID(Han_Xin_Code)
                MyParameter.CheckTab_Place = 389;//進入28.8.6.Set Code ID位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            #endregion
            return 0;
        }

        //09China Post項目
        private byte Chk09ChinaPostal(string TxtStr)
        {
            ItemIndex = 1;
            //09.1.China Post狀態
            if (TxtStr == "China Post State")
            {//09.1.1.China Post狀態
                MyParameter.CheckTab_Place = 270;//09.1進入270位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }
            else if (TxtStr == "China Post Length Min")
            {//09.1.9.1.China_Post Length Min
                MyParameter.CheckTab_Place = 271;//09.1.9.China Post Length Min/Max進入271位置
                MyParameter.CheckTab_Index = 9;
                // The default minimum is 4 within the range 2..80. The Max entry below defaults to
                // 80, the top of the same range.
                DefaultIndex = 4;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 80;

                return 10;//顯示下拉式選單
            }
            else if (TxtStr == "China Post Length Max")
            {//09.1.9.2 China_Post Length Max
                MyParameter.CheckTab_Place = 272;//09.1.9.China_Post Length Min/Max進入272位置
                MyParameter.CheckTab_Index = 9;
                // The default sits at the upper end of the 2..80 range, so any change to
                // BarCode_MaxLen has to move this default along with it.
                DefaultIndex = 80;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 80;
                return 10;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (China Post)")
            {//09.1.10.Set Code ID(China_Post)
                MyParameter.CheckTab_Place = 273;//進入09.1.10.Set Code ID位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            return 0;
        }

        //08Korea Post項目
        private byte Chk08KoreaPostal(string TxtStr)
        {
            ItemIndex = 1;
            //08.1.Korea Post狀態
            if (TxtStr == "Korea Post State")
            {//08.1.1.Korea Post狀態
                MyParameter.CheckTab_Place = 275;//08.1進入275位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }
            else if (TxtStr == "Korea Post Check digit")
            {//08.1.2.1.Korea_Post Check digit
                // Check digit shares Place 275 with the State entry and is told apart only by
                // Index 1.
                MyParameter.CheckTab_Place = 275;//08.1.進入275位置
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;

                return 2;
            }
            else if (TxtStr == "Korea Post Length Min")
            {//08.1.9.1.Korea_Post Length Min
                MyParameter.CheckTab_Place = 276;//08.1.9.Korea Post Length Min/Max進入276位置
                MyParameter.CheckTab_Index = 9;
                // The range and defaults here are the same as for China Post: 2..80, with a
                // minimum default of 4 and a maximum default of 80.
                DefaultIndex = 4;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 80;

                return 10;//顯示下拉式選單
            }
            else if (TxtStr == "Korea Post Length Max")
            {//08.1.10.2 Korea_Post Length Max
                MyParameter.CheckTab_Place = 277;//08.1.9.Korea_Post Length Min/Max進入277位置
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 80;
                BarCode_MinLen = 2;
                BarCode_MaxLen = 80;

                return 10;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Korea Post)")
            {//08.1.10.Set Code ID(Korea_Post)
                MyParameter.CheckTab_Place = 278;//進入08.1.10.Set Code ID位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            return 0;
        }

        //07Other Postal項目
        private byte Chk07OtherPostal(string TxtStr)
        {
            ItemIndex = 1;
            //07.1.Others狀態
            if (TxtStr == "Other Postal Codes")
            {//07.1.Others狀態
                MyParameter.CheckTab_Place = 280;//07.1進入280位置
                // Index 9 with return code 50 marks this entry as a group selector, unlike the
                // Index 0 state items elsewhere.
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;

                return 50;//顯示下拉式選單
            }
            else if (TxtStr == "Australian Post Interpretation")
            {//07.1.5.1.Australian_Post Interpretation
                MyParameter.CheckTab_Place = 283;//07.1.5.Australian Post Interpretation進入283位置
                MyParameter.CheckTab_Index = 1;
                // A default of 0 together with ItemIndex 2 makes this entry two-level, like GS1-AI
                // State. ItemIndex is set after the reset at the top of the method so that it
                // stays 2.
                DefaultIndex = 0;
                ItemIndex = 2;

                return 51;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Australian)")
            {//07.1.6.Australian Post狀態
                // Set Code ID Places for the postal codes advance by 2, from 286 through 304. Each
                // one uses Index 2 with a default of 0.
                MyParameter.CheckTab_Place = 286;//進入07.1.6位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (British)")
            {//07.1.7.British Post狀態
                MyParameter.CheckTab_Place = 288;//進入07.1.7位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (Canadian)")
            {//07.1.8.Canadian Post狀態
                MyParameter.CheckTab_Place = 290;//進入07.1.8位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (Japanese)")
            {//07.1.9.Japan Post狀態
                MyParameter.CheckTab_Place = 292;//進入07.1.9位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (Netherlands)")
            {//07.1.10.Netherlands狀態
                MyParameter.CheckTab_Place = 294;//進入07.1.10位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            //07.1.11.Planet CDVOption
            else if (TxtStr == "Planet CDV")
            {//07.1.11.1.Planet CDV
                // Planet CDV and Postnet CDV share Place 284 and are told apart only by Index 0
                // and 1.
                MyParameter.CheckTab_Place = 284;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 2;//顯示下拉式選單
            }
            else if (TxtStr == "Postnet CDV")
            {//07.1.11.2.Postnet CDV
                MyParameter.CheckTab_Place = 284;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;

                return 2;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (InfoMail)")
            {//07.1.12.InfoMail Set Code ID狀態
                MyParameter.CheckTab_Place = 296;//進入07.1.12位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (Intelligent Mail)")
            {//07.1.13.Intelligent Post狀態
                MyParameter.CheckTab_Place = 298;//進入07.1.13位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (Planet)")
            {//07.1.14.Planet Set Code ID狀態
                MyParameter.CheckTab_Place = 300;//進入07.1.14位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (Postal-4i)")
            {//07.1.15.Postal-4i Set Code ID狀態
                MyParameter.CheckTab_Place = 302;//進入07.1.15位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            else if (TxtStr == "Set Code ID (Postnet)")
            {//07.1.16.Postnet Set Code ID狀態
                MyParameter.CheckTab_Place = 304;//進入07.1.16位置
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            return 0;
        }

        //30.PDF417 & Micro PDF項目
        private byte Chk30PDF_417(string TxtStr)
        {
            // ItemIndex is reset to 1 on every call, and no branch in this method changes it.
            ItemIndex = 1;
            //30.1.1.PDF417狀態
            #region PDF_417

            if (TxtStr == "PDF417 State")
            {//30.1.1.PDF_417狀態
                // PDF417 in this group uses Places 310 to 315, and its State defaults to 2.
                // Chk28_2Dbarcode instead gives the same names Place 156 and a default of 1, so
                // which method handles a name decides both.
                MyParameter.CheckTab_Place = 310;//30.1.1進入310位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;

                return 4;
            }

            else if (TxtStr == "PDF417 Length Min")
            {//30.1.11.PDF417 Length Min
                MyParameter.CheckTab_Place = 311;//30.1.11 PDF417 Length Min/Max進入311位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 2750;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "PDF417 Length Max")
            {//30.1.11.PDF417 Length Max
                MyParameter.CheckTab_Place = 313;//進入30.1.11.PDF417 Length Max 313位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 2750;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (PDF417)")
            {//30.1.12. Set Code ID (PDF417)
                MyParameter.CheckTab_Place = 315;//進入30.1.12.Set Code ID (PDF417)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            #endregion

            //30.2. MicroPDF417
            #region Micro_PDF_417
            else if (TxtStr == "MicroPDF417 State")
            {//30.2.1.暫存Micro_PDF_417狀態
                MyParameter.CheckTab_Place = 319;//30.2.1進入319位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }
            else if (TxtStr == "MicroPDF417 Length Min")
            {//30.2.10.1 MicroPDF417 Length Min
                MyParameter.CheckTab_Place = 320;//30.2.10.MicroPDF417 Length Min/Max進入320位置
                MyParameter.CheckTab_Index = 10;
                // The default 366 is stored in DefaultIndexInt and serves as both the Min and the
                // Max default.
                DefaultIndexInt = 366;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "MicroPDF417 Length Max")
            {//30.2.10.2 MicroPDF417 Length Max
                MyParameter.CheckTab_Place = 322;//進入30.2.10.MicroPDF417 Length Max 322位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 366;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (MicroPDF417)")
            {//30.2.11. Set Code ID (MicroPDF417)
                MyParameter.CheckTab_Place = 324;//進入30.2.11.Set Code ID (MicroPDF417)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            #endregion

            return 0;
        }

        //31.QR_Code項目設定
        private byte Chk31QR_Code(string TxtStr)
        {
            ItemIndex = 1;
            //31.1.1.QR狀態
            #region QR_Code

            if (TxtStr == "QR(Micro) State")
            {//31.1.1.暫存QR狀態
                // ItemIndex is reset just above, and the State entry defaults to 2.
                MyParameter.CheckTab_Place = 327;//31.1.1進入327位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;

                return 4;
            }

            else if (TxtStr == "QR(Micro) Length Min")
            {//31.1.1QR_Code Length Min
                MyParameter.CheckTab_Place = 328;//31.1.1 QRCode Length Min/Max進入328位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "QR(Micro) Length Max")
            {//31.1.1.QRCode Length Min/Max
                MyParameter.CheckTab_Place = 330;//進入31.1.1.QR_Code Length Min/Max 
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (QR & Micro)")
            {//31.1.2. Set Code ID (QRCode)
                MyParameter.CheckTab_Place = 332;//進入31.1.2.Set Code ID (QRCode)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            #endregion
            return 0;
        }

        //32.DataMatrix項目設定
        private byte Chk32DataMatrix(string TxtStr)
        {
            ItemIndex = 1;
            #region Data_Matrix
            //32.1.1.DataMatrix狀態
            if (TxtStr == "Data Matrix State")
            {//32.1.1.暫存DataMatrix狀態
                MyParameter.CheckTab_Place = 335;//32.1.1.Data Matrix狀態進入335位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;

                return 4;
            }

            else if (TxtStr == "Data Matrix Length Min")
            {//32.1.1.Data Matrix Length Min
                MyParameter.CheckTab_Place = 336;//32.1.1.Data Matrix Length Min/Max進入336位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 3116;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Data Matrix Length Max")
            {//32.1.1.Data Matrix Length Min/Max
                MyParameter.CheckTab_Place = 338;//進入32.1.1.Data Matrix Length Min/Max 
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 3116;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Data Matrix)")
            {//32.1.2. Set Code ID (Data Matrix)
                MyParameter.CheckTab_Place = 340;//進入32.1.2.Set Code ID (Data Matrix)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            #endregion

            return 0;
        }

        //33.Maxicode
        private byte Chk33Maxicode(string TxtStr)
        {
            ItemIndex = 1;
            //33.1.1.Maxicode狀態
            if (TxtStr == "Maxicode State")
            {//33.1.1.暫存Maxicode狀態
                // Maxicode Min and Max both default to 150 through DefaultIndexInt.
                MyParameter.CheckTab_Place = 343;//33.1.1進入343位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }

            else if (TxtStr == "Maxicode Length Min")
            {//33.1.1.1Maxicode Length Min
                MyParameter.CheckTab_Place = 344;//33.1.1.Maxicode Length Min/Max進入344位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 150;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Maxicode Length Max")
            {//33.1.1.Maxicode Length Min/Max
                MyParameter.CheckTab_Place = 346;//進入33.1.1.Maxicode Length Min/Max 
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 150;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Maxicode)")
            {//33.1.2. Set Code ID (Maxicode)
                MyParameter.CheckTab_Place = 348;//進入33.1.2.Set Code ID (Maxicode)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            return 0;
        }

        //34.Codablock F & Codablock A
        private byte Chk34Codablock(string TxtStr)
        {
            ItemIndex = 1;
            //34.1.1.Codablock A狀態
            if (TxtStr == "Codablock A State")
            {//34.1.1.暫存Codablock A狀態
                MyParameter.CheckTab_Place = 350;//34.1.1進入350位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }

            else if (TxtStr == "Codablock A Length Min")
            {//34.1.1.1.Codablock A Length Min
                MyParameter.CheckTab_Place = 351;//34.1.1.Codablock A Length Min/Max進入351位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 600;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Codablock A Length Max")
            {//34.1.1.1.Codablock A Length Min/Max
                MyParameter.CheckTab_Place = 353;//進入34.1.1.Codablock A Length Min/Max 
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 600;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Codablock A)")
            {//34.1.2. Set Code ID (Codablock A)
                MyParameter.CheckTab_Place = 355;//進入34.1.2.Set Code ID (Codablock A)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }


            //34.2.1.暫存Codablock F狀態
            else if (TxtStr == "Codablock F State")
            {//34.2.1.暫存Codablock F狀態
                // Codablock F follows Codablock A's layout at Places 357 to 362: state, Min, Max
                // two apart, then Set Code ID.
                MyParameter.CheckTab_Place = 357;//進入34.2.1.暫存Codablock F狀態
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }
            else if (TxtStr == "Codablock F Length Min")
            {//34.2.10.1.Codablock F Length Min
                MyParameter.CheckTab_Place = 358;//進入34.2.10.1.Codablock F Length Min位置
                MyParameter.CheckTab_Index = 10;
                // Return code 100 reads DefaultIndexInt, and 2048 is its value for both Length Min
                // and Length Max here.
                DefaultIndexInt = 2048;

                return 100;
            }
            else if (TxtStr == "Codablock F Length Max")
            {//34.2.10.2.Codablock F Length Max
                MyParameter.CheckTab_Place = 360;//進入34.2.10.2.Codablock F Length Max位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 2048;

                return 100;
            }
            else if (TxtStr == "Set Code ID (Codablock F)")
            {//34.2.11.2.Set Code ID (Codablock F)
                MyParameter.CheckTab_Place = 362;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            return 0;
        }

        //35.Azteck
        private byte Chk35Aztec(string TxtStr)
        {
            ItemIndex = 1;
            //35.1.1.Azteck狀態
            if (TxtStr == "Aztec State")
            {//35.1.1.暫存Azteck狀態
                // Aztec State defaults to 2, and its Min and Max both default to 3832.
                MyParameter.CheckTab_Place = 364;//35.1.1進入364位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;

                return 4;
            }

            else if (TxtStr == "Aztec Length Min")
            {//35.1.1.1Azt. Length Min
                MyParameter.CheckTab_Place = 365;//35.1.1.Azt. Length Min/Max進入365位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 3832;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Aztec Length Max")
            {//35.1.1.1Azt.Length Min/Max
                MyParameter.CheckTab_Place = 367;//進入35.1.1.Azt.Length Min/Max 
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 3832;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Aztec)")
            {//35.1.2. Set Code ID (Azteck)
                MyParameter.CheckTab_Place = 369;//進入35.1.2.Set Code ID (Azteck)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            return 0;
        }

        //36.Han Xin Code
        private byte Chk36Han_Xin(string TxtStr)
        {
            ItemIndex = 1;
            //36.1.1.Han Xin Code狀態
            if (TxtStr == "Han Xin Code State")
            {//36.1.1.暫存Han Xin Code狀態
                // Han Xin Code in this group uses Places 372 to 377, separate from the 384 to 389
                // used by Chk28_2Dbarcode for the same display names.
                MyParameter.CheckTab_Place = 372;//36.1.1.Han_Xin_Code進入372位置
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }

            else if (TxtStr == "Han Xin Code Length Min")
            {//36.1.1.1Han_Xin_Code Min
                MyParameter.CheckTab_Place = 373;//36.1.1.Han Xin Code Length Min/Max進入373位置
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Han Xin Code Length Max")
            {//36.1.1.1Han_Xin_Code Length Min/Max
                MyParameter.CheckTab_Place = 375;//進入36.1.1.Han_Xin_Code Length Min/Max 
                MyParameter.CheckTab_Index = 10;
                DefaultIndexInt = 4000;

                return 100;//顯示下拉式選單
            }
            else if (TxtStr == "Set Code ID (Han Xin Code)")
            {//36.1.2. Set Code ID (Han_Xin_Code)
                MyParameter.CheckTab_Place = 377;//進入36.1.2.Set Code ID (Han_Xin_Code)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            return 0;
        }

        //50.2D條碼設定
        private byte Chk50_2D_Other(string TxtStr)
        {
            ItemIndex = 1;
            //50.2.1.TCL39狀態
            if (TxtStr == "TLC39 State")
            {//50.2.1.TCL39狀態
                // Each 2D type here uses only a state entry, Index 0 with return code 4, and a Set
                // Code ID entry one Place later, Index 2 with return code 152.
                MyParameter.CheckTab_Place = 380;//50.2.1.TCL39狀態
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }

            else if (TxtStr == "Set Code ID (TLC39)")
            {//50.2.2. Set Code ID (TLC39)
                MyParameter.CheckTab_Place = 381;//進入50.2.2.Set Code ID (TLC39)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            //50.3.1.DOTCode狀態
            else if (TxtStr == "DotCode State")
            {//50.3.1.DOTCode狀態
                MyParameter.CheckTab_Place = 383;//50.3.1.DOTCode狀態
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }

            else if (TxtStr == "Set Code ID (DotCode)")
            {//50.3.2. Set Code ID (DOTCode
                MyParameter.CheckTab_Place = 384;//進入50.3.2.Set Code ID (DOTCode)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }

            //50.4.1.GridMatrix狀態
            else if (TxtStr == "Grid Matrix State")
            {//50.4.1.GridMatrix狀態
                MyParameter.CheckTab_Place = 386;//50.4.1.GridMatrix狀態
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;

                return 4;
            }

            else if (TxtStr == "Set Code ID (Grid Matrix)")
            {//50.4.2. Set Code ID (GridMatrix)
                MyParameter.CheckTab_Place = 387;//進入50.4.2.Set Code ID (GridMatrix)
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 0;

                return 152;
            }
            // Returns 0 for any name not listed above, leaving CheckTab_Place, CheckTab_Index and
            // the defaults unchanged from the previous lookup.
            return 0;
        }
    }
}
