// stubs/ScannerStandIn: the stand-in scanner's settings and its answers to "{...}" orders, not
// part of the product. The vocabulary, reply forms, starting values, ranges and defaults are those
// of SybeVia's OrderCheck (the project's model of the device); on top of it this class keeps the
// settings, so a write changes what the next read, group read and {M ALL...} return, and
// {M DEFW} puts every setting back to its default. An order OrderCheck rejects gets OrderCheck's
// reply; one its handler cannot even read (too short) gets none. Orders OrderCheck does not know
// (BrideTo's Swiss-QR groups, {MEQ0...}) get their own branch in Answer, before OrderCheck is
// asked, keeping their values in the same table; a second argument names the version {M VERR}
// answers with.
using System;
using System.Collections.Generic;
using System.Text;
using SybeVia;

namespace ScannerStandIn
{
    public class Scanner
    {
        // Group orders: the group's code (MSA is followed by a barcode ID), the code of its
        // members less the two-digit number, and the number of members ("nn,value" sections).
        static readonly string[] GroupCode = { "MGA00", "MRA00", "MTA00", "MSA" };
        static readonly string[] MemberCode = { "MG0", "MR0", "MT0", "MS0" };
        static readonly int[] Members = { 21, 15, 16, 12 };

        // Each setting's value as its read reply carries it, keyed by code and barcode ID
        // ("MG001", "MS00101"); a setting not yet here has its starting value (OrderCheck's read
        // reply) or, after {M DEFW}, its default (OrderCheck's "*" reply).
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        bool restored;
        // The version {M VERR} answers with when the stand-in's second argument names one (such
        // as "MT8205Q-1.0", a Swiss-QR scanner); else OrderCheck's read reply: {M DEFW} keeps it.
        readonly string version = Environment.GetCommandLineArgs().Length > 2 ? Environment.GetCommandLineArgs()[2] : null;

        /// <summary>The reply to one order, "" for none; {M ALL...} gives its header and rows.</summary>
        public string Answer(string order)
        {
            if (order == "{M VERR}") return "{M VERR" + (version ?? Fixed("M VER", 'R', "")) + "}";
            if (order.StartsWith("{MEQ0") && order.Length >= 8) return SwissQr(order);
            string reply;
            try { reply = OrderCheck.Command(order); }
            catch (ArgumentOutOfRangeException) { return ""; }
            if (reply == "{M DEFWOK}")
            {
                values.Clear();
                restored = true;
                return reply;
            }
            if (reply.Length == 0 || order.Length < 8) return reply;
            if (reply.StartsWith("{M ALL") && MyParameter.bASK_Rows > 0)
            {
                // OrderCheck names the rows ("{MGA00R...", "{MSA05R..."); each is answered here.
                string[] rows = MyParameter.ASK_Content;
                var all = new StringBuilder(reply);
                for (int i = 1; i < rows.Length; i++) all.Append(Answer(rows[i].Substring(0, 7) + "}"));
                return all.ToString();
            }
            string code = order.Substring(1, 5);
            char action = order[6];
            // ME orders (index-addressed) keep OrderCheck's fixed replies.
            if (code.StartsWith("ME")) return reply;
            int group = Array.FindIndex(GroupCode, g => code.StartsWith(g));
            // The barcode ID: after the action letter of an MS001-MS012 order, in the code of an MSA.
            string own = code.StartsWith("MS0") ? order.Substring(7, Math.Min(2, order.Length - 8)) : "";
            string id = group == 3 ? code.Substring(3, 2) : own;
            string prefix = Prefix(code, action, own);
            if (action == 'W')
            {
                string value = Inner(order, prefix);
                if (reply != prefix + "OK}" || value == null) return reply;
                if (group < 0) values[code + id] = value;
                else
                    foreach (string section in value.Split(';'))
                        if (section.IndexOf(',') == 2) values[MemberCode[group] + section.Substring(0, 2) + id] = section.Substring(3);
                return reply;
            }
            if ((action != 'R' && (action != '*' || group < 0)) || !reply.StartsWith(prefix)) return reply;
            if (group < 0) return prefix + Value(code, id) + "}";
            var sections = new List<string>();
            for (int n = 1; n <= Members[group]; n++)
            {
                string member = MemberCode[group] + n.ToString("00");
                sections.Add(n.ToString("00") + "," + (action == 'R' ? Value(member, id) : Fixed(member, '*', id)));
            }
            return prefix + string.Join(";", sections) + "}";
        }

        // Swiss-QR groups: {MEQ00} the boot group, the group in use and each group's 15-char,
        // insert and insert character; {MEQ01} to {MEQ06} a group's mode and six entries;
        // {MEQ08} the three replace characters. A read ("R") gives what the last write set, else
        // the factory setting; a write ("W") with as many sections as the group has is kept.
        string SwissQr(string order)
        {
            string code = order.Substring(1, 5), body = order.Substring(7, order.Length - 8);
            char action = order[6];
            int group = "01234568".IndexOf(code[4]);
            int sections = group == 7 ? 3 : 7;
            if (group >= 0 && action == 'R' && body.Length == 0)
            {
                string value;
                if (!values.TryGetValue(code, out value))
                {
                    var parts = new List<string>();
                    for (int i = 0; i < sections; i++)
                        parts.Add(group == 0 ? (i == 0 ? "0,1" : i + ",0,0,#00") : group == 7 ? "#00,#00" : i == 0 ? "0" : i + ",0,");
                    value = string.Join(";", parts);
                }
                return "{" + code + "R" + value + "}";
            }
            if (group >= 0 && action == 'W' && body.Split(';').Length == sections)
            {
                values[code] = body;
                return "{" + code + "WOK}";
            }
            return "{" + code + action + "NG}";
        }

        // A reply's text before the value: "{MG001R", "{MS001R01,".
        static string Prefix(string code, char action, string id)
        {
            return "{" + code + action + id + (id.Length > 0 ? "," : "");
        }

        // The text of a frame between the prefix and the closing "}", null if it has no such prefix.
        static string Inner(string frame, string prefix)
        {
            return frame.StartsWith(prefix) && frame.Length > prefix.Length ? frame.Substring(prefix.Length, frame.Length - prefix.Length - 1) : null;
        }

        // The value in OrderCheck's reply to a read ('R') or default ('*') of one setting.
        static string Fixed(string code, char action, string id)
        {
            return Inner(OrderCheck.Command("{" + code + action + id + "}"), Prefix(code, action, id));
        }

        string Value(string code, string id)
        {
            string value;
            if (!values.TryGetValue(code + id, out value)) values[code + id] = value = Fixed(code, restored ? '*' : 'R', id);
            return value;
        }
    }
}
