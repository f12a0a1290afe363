/*
 * Converts hexadecimal text to bytes in two different ways. sByte takes one hex digit character
 * and returns its ASCII character code, while IntByte takes a two-digit hex pair and returns the
 * numeric value it spells. So sByte("A") is 0x41 (65) but IntByte("0A") is 0x0A (10), and
 * sByte("1") is 0x31 while IntByte("01") is 0x01. Neither method throws: each one checks only a
 * fixed set of exact strings and returns a fallback for anything else, so callers can't tell
 * unmatched input from a real result.
 */
using System.Windows.Forms;

namespace CommonBase
{
    /// <summary>
    /// Holds only static, stateless lookups, so each call depends on its argument alone and calls
    /// can run in any order.
    /// </summary>
    public class mySwap
    {
        /// <summary>
        ///  將單一字元字串轉為 ASCII byte
        /// </summary>
        /// <param name="State">字串</param>
        /// <returns>byte</returns>
        public static byte sByte(string State)
        {
            // String switch cases compare ordinally and case-sensitively, and a null or empty
            // string matches no case, so it reaches the default.
            switch (State)
            {
                // Letters run from "A" to "F" in upper case only; the code for each is 0x41 plus
                // its distance from "A".
                case "A": return 0x41;
                case "B": return 0x42;
                case "C": return 0x43;
                case "D": return 0x44;
                case "E": return 0x45;
                // "F" is the last letter handled; "G" and above, and lower-case letters such as
                // "f", take the default and give 0x30.
                case "F": return 0x46;
                // Digits start at "1" because "0" needs no case of its own: the default already
                // returns 0x30, its character code.
                case "1": return 0x31;
                case "2": return 0x32;
                case "3": return 0x33;
                case "4": return 0x34;
                case "5": return 0x35;
                case "6": return 0x36;
                case "7": return 0x37;
                case "8": return 0x38;
                // Each digit case returns 0x30 plus the digit, so "9" gives 0x39.
                case "9": return 0x39;
                // Also catches strings longer than one character, such as "1F" or "A ", because
                // cases match only the whole string.
                default:  return 0x30;
            } 
        }

        /// <summary>
        /// Reads exactly two hex digits as one byte value from 0x00 to 0xFF, with no prefix, sign
        /// or spaces. A single digit such as "7" or "A" gives 0x00, not 7 or 10, so a value below
        /// 0x10 must come padded, as in "07" or "0A".
        /// </summary>
        public static byte IntByte(string State)
        {
            // The chain is tried from the top and returns at the first equal string, using the
            // same ordinal, case-sensitive equality as a switch. A pair with a letter matches only
            // when all its letters share one case, so "ab" and "AB" both give 0xAB, but "aB" or
            // "Ab" reach the last else. A pair with a single letter, such as "3c" or "3C", matches
            // in either case. "00" has no branch of its own and also reaches the last else, which
            // returns 0x00 as it does for null, empty, three-character or non-hex input.
            if (State == "01") return 0x01;
            else if (State == "02") return 0x02;
            else if (State == "03") return 0x03;
            else if (State == "04") return 0x04;
            else if (State == "05") return 0x05;
            else if (State == "06") return 0x06;
            else if (State == "07") return 0x07;
            else if (State == "08") return 0x08;
            else if (State == "09") return 0x09;
            else if (State == "0A" || State == "0a") return 0x0A;
            else if (State == "0B" || State == "0b") return 0x0B;
            else if (State == "0C" || State == "0c") return 0x0C;
            else if (State == "0D" || State == "0d") return 0x0D;
            else if (State == "0E" || State == "0e") return 0x0E;
            else if (State == "0F" || State == "0f") return 0x0F;
            else if (State == "10") return 0x10;
            else if (State == "11") return 0x11;
            else if (State == "12") return 0x12;
            else if (State == "13") return 0x13;
            else if (State == "14") return 0x14;
            else if (State == "15") return 0x15;
            else if (State == "16") return 0x16;
            else if (State == "17") return 0x17;
            else if (State == "18") return 0x18;
            else if (State == "19") return 0x19;
            else if (State == "1A" || State == "1a") return 0x1A;
            else if (State == "1B" || State == "1b") return 0x1B;
            else if (State == "1C" || State == "1c") return 0x1C;
            else if (State == "1D" || State == "1d") return 0x1D;
            else if (State == "1E" || State == "1e") return 0x1E;
            else if (State == "1F" || State == "1f") return 0x1F;
            else if (State == "20") return 0x20;
            else if (State == "21") return 0x21;
            else if (State == "22") return 0x22;
            else if (State == "23") return 0x23;
            else if (State == "24") return 0x24;
            else if (State == "25") return 0x25;
            else if (State == "26") return 0x26;
            else if (State == "27") return 0x27;
            else if (State == "28") return 0x28;
            else if (State == "29") return 0x29;
            else if (State == "2A" || State == "2a") return 0x2A;
            else if (State == "2B" || State == "2b") return 0x2B;
            else if (State == "2C" || State == "2c") return 0x2C;
            else if (State == "2D" || State == "2d") return 0x2D;
            else if (State == "2E" || State == "2e") return 0x2E;
            else if (State == "2F" || State == "2f") return 0x2F;
            else if (State == "30") return 0x30;
            else if (State == "31") return 0x31;
            else if (State == "32") return 0x32;
            else if (State == "33") return 0x33;
            else if (State == "34") return 0x34;
            else if (State == "35") return 0x35;
            else if (State == "36") return 0x36;
            else if (State == "37") return 0x37;
            else if (State == "38") return 0x38;
            else if (State == "39") return 0x39;
            else if (State == "3A" || State == "3a") return 0x3A;
            else if (State == "3B" || State == "3b") return 0x3B;
            else if (State == "3C" || State == "3c") return 0x3C;
            else if (State == "3D" || State == "3d") return 0x3D;
            else if (State == "3E" || State == "3e") return 0x3E;
            else if (State == "3F" || State == "3f") return 0x3F;
            else if (State == "40") return 0x40;
            else if (State == "41") return 0x41;
            else if (State == "42") return 0x42;
            else if (State == "43") return 0x43;
            else if (State == "44") return 0x44;
            else if (State == "45") return 0x45;
            else if (State == "46") return 0x46;
            else if (State == "47") return 0x47;
            else if (State == "48") return 0x48;
            else if (State == "49") return 0x49;
            else if (State == "4A" || State == "4a") return 0x4A;
            else if (State == "4B" || State == "4b") return 0x4B;
            else if (State == "4C" || State == "4c") return 0x4C;
            else if (State == "4D" || State == "4d") return 0x4D;
            else if (State == "4E" || State == "4e") return 0x4E;
            else if (State == "4F" || State == "4f") return 0x4F;
            else if (State == "50") return 0x50;
            else if (State == "51") return 0x51;
            else if (State == "52") return 0x52;
            else if (State == "53") return 0x53;
            else if (State == "54") return 0x54;
            else if (State == "55") return 0x55;
            else if (State == "56") return 0x56;
            else if (State == "57") return 0x57;
            else if (State == "58") return 0x58;
            else if (State == "59") return 0x59;
            else if (State == "5A" || State == "5a") return 0x5A;
            else if (State == "5B" || State == "5b") return 0x5B;
            else if (State == "5C" || State == "5c") return 0x5C;
            else if (State == "5D" || State == "5d") return 0x5D;
            else if (State == "5E" || State == "5e") return 0x5E;
            else if (State == "5F" || State == "5f") return 0x5F;
            else if (State == "60") return 0x60;
            else if (State == "61") return 0x61;
            else if (State == "62") return 0x62;
            else if (State == "63") return 0x63;
            else if (State == "64") return 0x64;
            else if (State == "65") return 0x65;
            else if (State == "66") return 0x66;
            else if (State == "67") return 0x67;
            else if (State == "68") return 0x68;
            else if (State == "69") return 0x69;
            else if (State == "6A" || State == "6a") return 0x6A;
            else if (State == "6B" || State == "6b") return 0x6B;
            else if (State == "6C" || State == "6c") return 0x6C;
            else if (State == "6D" || State == "6d") return 0x6D;
            else if (State == "6E" || State == "6e") return 0x6E;
            else if (State == "6F" || State == "6f") return 0x6F;
            else if (State == "70") return 0x70;
            else if (State == "71") return 0x71;
            else if (State == "72") return 0x72;
            else if (State == "73") return 0x73;
            else if (State == "74") return 0x74;
            else if (State == "75") return 0x75;
            else if (State == "76") return 0x76;
            else if (State == "77") return 0x77;
            else if (State == "78") return 0x78;
            else if (State == "79") return 0x79;
            else if (State == "7A" || State == "7a") return 0x7A;
            else if (State == "7B" || State == "7b") return 0x7B;
            else if (State == "7C" || State == "7c") return 0x7C;
            else if (State == "7D" || State == "7d") return 0x7D;
            else if (State == "7E" || State == "7e") return 0x7E;
            else if (State == "7F" || State == "7f") return 0x7F;
            else if (State == "80") return 0x80;
            else if (State == "81") return 0x81;
            else if (State == "82") return 0x82;
            else if (State == "83") return 0x83;
            else if (State == "84") return 0x84;
            else if (State == "85") return 0x85;
            else if (State == "86") return 0x86;
            else if (State == "87") return 0x87;
            else if (State == "88") return 0x88;
            else if (State == "89") return 0x89;
            else if (State == "8A" || State == "8a") return 0x8A;
            else if (State == "8B" || State == "8b") return 0x8B;
            else if (State == "8C" || State == "8c") return 0x8C;
            else if (State == "8D" || State == "8d") return 0x8D;
            else if (State == "8E" || State == "8e") return 0x8E;
            else if (State == "8F" || State == "8f") return 0x8F;
            else if (State == "90") return 0x90;
            else if (State == "91") return 0x91;
            else if (State == "92") return 0x92;
            else if (State == "93") return 0x93;
            else if (State == "94") return 0x94;
            else if (State == "95") return 0x95;
            else if (State == "96") return 0x96;
            else if (State == "97") return 0x97;
            else if (State == "98") return 0x98;
            else if (State == "99") return 0x99;
            else if (State == "9A" || State == "9a") return 0x9A;
            else if (State == "9B" || State == "9b") return 0x9B;
            else if (State == "9C" || State == "9c") return 0x9C;
            else if (State == "9D" || State == "9d") return 0x9D;
            else if (State == "9E" || State == "9e") return 0x9E;
            else if (State == "9F" || State == "9f") return 0x9F;
            else if (State == "A0" || State == "a0") return 0xA0;
            else if (State == "A1" || State == "a1") return 0xA1;
            else if (State == "A2" || State == "a2") return 0xA2;
            else if (State == "A3" || State == "a3") return 0xA3;
            else if (State == "A4" || State == "a4") return 0xA4;
            else if (State == "A5" || State == "a5") return 0xA5;
            else if (State == "A6" || State == "a6") return 0xA6;
            else if (State == "A7" || State == "a7") return 0xA7;
            else if (State == "A8" || State == "a8") return 0xA8;
            else if (State == "A9" || State == "a9") return 0xA9;
            else if (State == "AA" || State == "aa") return 0xAA;
            else if (State == "AB" || State == "ab") return 0xAB;
            else if (State == "AC" || State == "ac") return 0xAC;
            else if (State == "AD" || State == "ad") return 0xAD;
            else if (State == "AE" || State == "ae") return 0xAE;
            else if (State == "AF" || State == "af") return 0xAF;
            else if (State == "B0" || State == "b0") return 0xB0;
            else if (State == "B1" || State == "b1") return 0xB1;
            else if (State == "B2" || State == "b2") return 0xB2;
            else if (State == "B3" || State == "b3") return 0xB3;
            else if (State == "B4" || State == "b4") return 0xB4;
            else if (State == "B5" || State == "b5") return 0xB5;
            else if (State == "B6" || State == "b6") return 0xB6;
            else if (State == "B7" || State == "b7") return 0xB7;
            else if (State == "B8" || State == "b8") return 0xB8;
            else if (State == "B9" || State == "b9") return 0xB9;
            else if (State == "BA" || State == "ba") return 0xBA;
            else if (State == "BB" || State == "bb") return 0xBB;
            else if (State == "BC" || State == "bc") return 0xBC;
            else if (State == "BD" || State == "bd") return 0xBD;
            else if (State == "BE" || State == "be") return 0xBE;
            else if (State == "BF" || State == "bf") return 0xBF;
            else if (State == "C0" || State == "c0") return 0xC0;
            else if (State == "C1" || State == "c1") return 0xC1;
            else if (State == "C2" || State == "c2") return 0xC2;
            else if (State == "C3" || State == "c3") return 0xC3;
            else if (State == "C4" || State == "c4") return 0xC4;
            else if (State == "C5" || State == "c5") return 0xC5;
            else if (State == "C6" || State == "c6") return 0xC6;
            else if (State == "C7" || State == "c7") return 0xC7;
            else if (State == "C8" || State == "c8") return 0xC8;
            else if (State == "C9" || State == "c9") return 0xC9;
            else if (State == "CA" || State == "ca") return 0xCA;
            else if (State == "CB" || State == "cb") return 0xCB;
            else if (State == "CC" || State == "cc") return 0xCC;
            else if (State == "CD" || State == "cd") return 0xCD;
            else if (State == "CE" || State == "ce") return 0xCE;
            else if (State == "CF" || State == "cf") return 0xCF;
            else if (State == "D0" || State == "d0") return 0xD0;
            else if (State == "D1" || State == "d1") return 0xD1;
            else if (State == "D2" || State == "d2") return 0xD2;
            else if (State == "D3" || State == "d3") return 0xD3;
            else if (State == "D4" || State == "d4") return 0xD4;
            else if (State == "D5" || State == "d5") return 0xD5;
            else if (State == "D6" || State == "d6") return 0xD6;
            else if (State == "D7" || State == "d7") return 0xD7;
            else if (State == "D8" || State == "d8") return 0xD8;
            else if (State == "D9" || State == "d9") return 0xD9;
            else if (State == "DA" || State == "da") return 0xDA;
            else if (State == "DB" || State == "db") return 0xDB;
            else if (State == "DC" || State == "dc") return 0xDC;
            else if (State == "DD" || State == "dd") return 0xDD;
            else if (State == "DE" || State == "de") return 0xDE;
            else if (State == "DF" || State == "df") return 0xDF;
            else if (State == "E0" || State == "e0") return 0xE0;
            else if (State == "E1" || State == "e1") return 0xE1;
            else if (State == "E2" || State == "e2") return 0xE2;
            else if (State == "E3" || State == "e3") return 0xE3;
            else if (State == "E4" || State == "e4") return 0xE4;
            else if (State == "E5" || State == "e5") return 0xE5;
            else if (State == "E6" || State == "e6") return 0xE6;
            else if (State == "E7" || State == "e7") return 0xE7;
            else if (State == "E8" || State == "e8") return 0xE8;
            else if (State == "E9" || State == "e9") return 0xE9;
            else if (State == "EA" || State == "ea") return 0xEA;
            else if (State == "EB" || State == "eb") return 0xEB;
            else if (State == "EC" || State == "ec") return 0xEC;
            else if (State == "ED" || State == "ed") return 0xED;
            else if (State == "EE" || State == "ee") return 0xEE;
            else if (State == "EF" || State == "ef") return 0xEF;
            else if (State == "F0" || State == "f0") return 0xF0;
            else if (State == "F1" || State == "f1") return 0xF1;
            else if (State == "F2" || State == "f2") return 0xF2;
            else if (State == "F3" || State == "f3") return 0xF3;
            else if (State == "F4" || State == "f4") return 0xF4;
            else if (State == "F5" || State == "f5") return 0xF5;
            else if (State == "F6" || State == "f6") return 0xF6;
            else if (State == "F7" || State == "f7") return 0xF7;
            else if (State == "F8" || State == "f8") return 0xF8;
            else if (State == "F9" || State == "f9") return 0xF9;
            else if (State == "FA" || State == "fa") return 0xFA;
            else if (State == "FB" || State == "fb") return 0xFB;
            else if (State == "FC" || State == "fc") return 0xFC;
            else if (State == "FD" || State == "fd") return 0xFD;
            else if (State == "FE" || State == "fe") return 0xFE;
            else if (State == "FF" || State == "ff") return 0xFF;
            else return 0x00; 
        }
    }
}
