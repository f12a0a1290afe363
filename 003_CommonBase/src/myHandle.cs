/*
 * Builds a wrap-around stamp in tenths of a second within the current minute and returns how many
 * tenths have passed since the previous stamp, which the caller keeps in a string passed by ref.
 * CommProgress groups serial-port settings with a progress counter.
 */
using System;
using System.Windows.Forms;

namespace CommonBase
{
    public class myHandle
    {
        public struct CommProgress
        {
            //通訊使用
            public String nPortName;  // 連接埠號碼
            public int nBaudrate;     // 鮑率
            public String nParity;    // 奇偶校驗
            public int nDataBit;      // 資料位
            public int nStopBit;      // 終止位
            public int nProgress;     // 進度條計數 | 更新資料燈號

        };

        /// <summary>
        /// 比對兩個千秒值,回傳 差值
        /// </summary>
        /// <param name="OldT">比較值/輸出現在值</param>
        /// <returns>差值</returns>
        public static int MatchTime(ref string OldT)
        {
            int Diff = 0; ;   // 兩千秒間 差值
            string NowTime = "";
            int DD = DateTime.Now.Millisecond;
            NowTime = DD.ToString();
            // Milliseconds of three digits (100 to 999) give their first digit as the tenths
            // digit, so second 12 with 345 ms gives "123"; below 100 ms the tenths digit is 0, so
            // stamps run from 0 to 599.
            if (NowTime.Length > 2)
            {
                int DS = System.DateTime.Now.Second;
                NowTime = DS.ToString() + NowTime.Substring(0, 1); ;
            }
            else
            {
                NowTime = System.DateTime.Now.Second.ToString() + "0"; ;
            }
            // A first call with an empty OldT only stores the stamp and returns 1.
            if (OldT.Length < 1)  { OldT = NowTime; return 1; }  //如果是 空白 回傳 1 
            if (NowTime != OldT)  // 如果 比較結果 不相等
            {
                if (int.Parse(NowTime) > int.Parse(OldT))
                { Diff = int.Parse(NowTime) - int.Parse(OldT); }
                else
                { Diff = 600 + int.Parse(NowTime) - int.Parse(OldT); }
                OldT = NowTime ;  // 更改之前 TimeRach
            }
            return Diff;
        }  // MatchTime

    }
}
