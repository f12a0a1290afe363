// [swiss-qr] fills this: the Swiss QR groups (read, write, .tfc files, commands); ReleaseEdit is real.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// The Swiss QR edit groups, kept in MyParameter.Obj_ListBox / OrderLen (6 groups of 6 items).
    /// </summary>
    public static class EditQR_Obj
    {
        public static string ContentStr = "";
        public static bool bwIsOnlyAll = false;

        public static string Check_Special(string Str)
        {
            throw new NotImplementedException();
        }

        public static string CMD_GroupOrder(byte Group)
        {
            throw new NotImplementedException();
        }

        public static void Edit_Load_Group(string FilePath)
        {
            throw new NotImplementedException();
        }

        public static void Edit_Save_Group(string FilePath)
        {
            throw new NotImplementedException();
        }

        public static void Edit_Read_Group(byte Mode)
        {
            throw new NotImplementedException();
        }

        public static bool Edit_Write_Group(byte Mode)
        {
            throw new NotImplementedException();
        }

        /// <summary>Frees the groups' list boxes when the program ends.</summary>
        public static void ReleaseEdit()
        {
            for (int i = 0; i < MyParameter.Obj_ListBox.Length; i++)
            {
                if (MyParameter.Obj_ListBox[i] != null) MyParameter.Obj_ListBox[i].Dispose();
                MyParameter.Obj_ListBox[i] = null;
                MyParameter.OrderLen[i] = 0;
            }
        }
    }
}
