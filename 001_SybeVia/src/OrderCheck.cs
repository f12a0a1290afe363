/*
 * Answers bracketed text orders with fixed reply strings and stores none of the values that writes
 * carry. Command is the only public entry. It returns an empty string for null, short or unbraced
 * orders, answers three exact orders itself, and then picks a private handler by the order's first
 * six characters, or by its first four for the MSA family. Each handler looks at the action letter
 * after its code (R, W, ? or *) and returns a literal reply, and any other order gets a reply
 * carrying NG. M_ALL is the one handler with side effects: it fills MyParameter.ASK_Content with
 * the group handlers' replies and sets MyParameter.bASK_Rows, which Command resets to 0 on every
 * call.
 */
namespace SybeVia
{
    /// <summary>
    /// Every member is static and no instance state exists, so callers use OrderCheck.Command
    /// directly. Handlers only build strings, apart from M_ALL, which writes to MyParameter.
    /// </summary>
    public class OrderCheck
    {
        /// <summary>
        /// Matches whole orders only, so each accepted form is one exact string. "{M ASKR}" gets
        /// "{M ASKR1}", and the only writes accepted are "{M ASKW0}" and "{M ASKW1}". A write with
        /// any other value, such as "{M ASKW2}", reaches the final branch and returns "{M ASKWNG}".
        /// Nothing is stored, so a read after a write still returns 1.
        /// </summary>
        private static string M_ASK(string Order)
        {
            if (Order == "{M ASKR}")
            {
                return "{M ASKR1}";
            }
            else if (Order == "{M ASKW0}" || Order == "{M ASKW1}")
            {
                return "{M ASKWOK}";
            }
            else if (Order == "{M ASK?}")
            {
                return "{M ASK?0~1}";
            }
            else if (Order == "{M ASK*}")
            {
                return "{M ASK*1}";
            }
            else
            {
                return "{M ASKWNG}";
            }
        }

        /// <summary>
        /// Sets the scheme that the MG, MR and MT handlers below all follow. Read, range query and
        /// default query must equal the whole order. Any order that starts with "{MG001W" counts as
        /// a write whatever follows, and it is answered OK without its value being parsed or kept.
        /// Command passes only orders of at least eight characters, which keeps Substring(0, 7) in
        /// range. "{MG001R5}" is not an exact read and lacks the write prefix, so it gets
        /// "{MG001WNG}".
        /// </summary>
        private static string MG001(string Order)
        {
            if (Order == "{MG001R}")
            {
                return "{MG001R5}";
            }
            else if (Order.Substring(0, 7) == "{MG001W")
            {
                return "{MG001WOK}";
            }
            else if (Order == "{MG001?}")
            {
                return "{MG001?4~8:12:14}";
            }
            else if (Order == "{MG001*}")
            {
                return "{MG001*6}";
            }
            else
            {
                // The NG reply always carries the letter W, whatever action letter was sent, so
                // "{MG001X}" and "{MG001?1}" both produce "{MG001WNG}".
                return "{MG001WNG}";
            }
        }
        /// <summary>
        /// Replies carry four comma-separated values. The read reply "7,3,1,2" and the default
        /// reply "6,5,2,1" differ, and a write changes neither, because the write branch returns OK
        /// without storing anything.
        /// </summary>
        private static string MG002(string Order)
        {
            if (Order == "{MG002R}")
            {
                return "{MG002R7,3,1,2}";
            }
            else if (Order.Substring(0, 7) == "{MG002W")
            {
                return "{MG002WOK}";
            }
            else if (Order == "{MG002?}")
            {
                return "{MG002?5~11,1~5,1~2,1~2}";
            }
            else if (Order == "{MG002*}")
            {
                return "{MG002*6,5,2,1}";
            }
            else
            {
                return "{MG002WNG}";
            }
        }
        /// <summary>
        /// String == is an ordinal, case-sensitive comparison, here and in Command's prefix tests.
        /// "{mg003R}" never reaches this handler: Command finds no matching prefix and returns an
        /// empty string for it.
        /// </summary>
        private static string MG003(string Order)
        {
            if (Order == "{MG003R}")
            {
                return "{MG003R1}";
            }
            else if (Order.Substring(0, 7) == "{MG003W")
            {
                return "{MG003WOK}";
            }
            else if (Order == "{MG003?}")
            {
                return "{MG003?0~2}";
            }
            else if (Order == "{MG003*}")
            {
                return "{MG003*0}";
            }
            else
            {
                return "{MG003WNG}";
            }
        }
        /// <summary>
        /// The read returns 0 while the default query returns 1, so a caller cannot take the
        /// current value from the default reply. Both are literals in the branches below.
        /// </summary>
        private static string MG004(string Order)
        {
            if (Order == "{MG004R}")
            {
                return "{MG004R0}";
            }
            else if (Order.Substring(0, 7) == "{MG004W")
            {
                return "{MG004WOK}";
            }
            else if (Order == "{MG004?}")
            {
                return "{MG004?0~1}";
            }
            else if (Order == "{MG004*}")
            {
                return "{MG004*1}";
            }
            else
            {
                return "{MG004WNG}";
            }
        }

        /// <summary>
        /// Five values per reply. Extra characters break the exact match, so "{MG005R }" with a
        /// space, or "{MG005?x}", reach the NG branch. "{MG005Wanything}" still gets "{MG005WOK}"
        /// because only its first seven characters are compared.
        /// </summary>
        private static string MG005(string Order)
        {
            if (Order == "{MG005R}")
            {
                return "{MG005R4,1,1,1,1}";
            }
            else if (Order.Substring(0, 7) == "{MG005W")
            {
                return "{MG005WOK}";
            }
            else if (Order == "{MG005?}")
            {
                return "{MG005?1~24,0~2,0~1,0~1,0~1}";
            }
            else if (Order == "{MG005*}")
            {
                return "{MG005*1,0,0,1,0}";
            }
            else
            {
                return "{MG005WNG}";
            }
        }
        /// <summary>
        /// Replies mix a number with free text, as in "16,Wireless Scanner". The text is part of
        /// the literal and is not built from any state. A write such as "{MG006W5,ABCDE}" is
        /// answered "{MG006WOK}", and the read reply stays the same afterwards.
        /// </summary>
        private static string MG006(string Order)
        {
            if (Order == "{MG006R}")
            {
                return "{MG006R16,Wireless Scanner}";
            }
            else if (Order.Substring(0, 7) == "{MG006W")
            {
                return "{MG006WOK}";
            }
            else if (Order == "{MG006?}")
            {
                return "{MG006?16,#20~#7E}";
            }
            else if (Order == "{MG006*}")
            {
                return "{MG006*16,Wireless Scanner}";
            }
            else
            {
                return "{MG006WNG}";
            }
        }
        /// <summary>
        /// Two-state setting handled by the shared scheme: read gives 1, default gives 0, and any
        /// W-prefixed order gives OK. A read with a value attached, such as "{MG007R1}", is not
        /// exact and gets "{MG007WNG}".
        /// </summary>
        private static string MG007(string Order)
        {
            if (Order == "{MG007R}")
            {
                return "{MG007R1}";
            }
            else if (Order.Substring(0, 7) == "{MG007W")
            {
                return "{MG007WOK}";
            }
            else if (Order == "{MG007?}")
            {
                return "{MG007?0~1}";
            }
            else if (Order == "{MG007*}")
            {
                return "{MG007*0}";
            }
            else
            {
                return "{MG007WNG}";
            }
        }
        /// <summary>
        /// The read and default replies are the same text here, "4,1234" after the action letter.
        /// The write branch never checks a value against the query reply, so "{MG008W99,abc}" is
        /// also answered OK.
        /// </summary>
        private static string MG008(string Order)
        {
            if (Order == "{MG008R}")
            {
                return "{MG008R4,1234}";
            }
            else if (Order.Substring(0, 7) == "{MG008W")
            {
                return "{MG008WOK}";
            }
            else if (Order == "{MG008?}")
            {
                return "{MG008?8,0~9}";
            }
            else if (Order == "{MG008*}")
            {
                return "{MG008*4,1234}";
            }
            else
            {
                return "{MG008WNG}";
            }
        }
        /// <summary>
        /// Five-field replies that include a byte written as # followed by two hex digits, such as
        /// "#20" in the read reply. The default reply differs from the read in every field.
        /// </summary>
        private static string MG009(string Order)
        {
            if (Order == "{MG009R}")
            {
                return "{MG009R8,2,#20,2,23}";
            }
            else if (Order.Substring(0, 7) == "{MG009W")
            {
                return "{MG009WOK}";
            }
            else if (Order == "{MG009?}")
            {
                return "{MG009?1~16,1~2,#00~#FF,7,0:2~4}";
            }
            else if (Order == "{MG009*}")
            {
                return "{MG009*9,1,#2C,3,234}";
            }
            else
            {
                return "{MG009WNG}";
            }
        }
        /// <summary>
        /// Same two-state shape as MG007. Because the handler has no memory, sending "{MG010W0}"
        /// and then "{MG010R}" still returns "{MG010R1}".
        /// </summary>
        private static string MG010(string Order)
        {
            if (Order == "{MG010R}")
            {
                return "{MG010R1}";
            }
            else if (Order.Substring(0, 7) == "{MG010W")
            {
                return "{MG010WOK}";
            }
            else if (Order == "{MG010?}")
            {
                return "{MG010?0~1}";
            }
            else if (Order == "{MG010*}")
            {
                return "{MG010*0}";
            }
            else
            {
                return "{MG010WNG}";
            }
        }
        /// <summary>
        /// Two-state handler on the shared scheme: read 1, default 0. An order like "{MG011?0}" is
        /// not the exact query form and gets "{MG011WNG}".
        /// </summary>
        private static string MG011(string Order)
        {
            if (Order == "{MG011R}")
            {
                return "{MG011R1}";
            }
            else if (Order.Substring(0, 7) == "{MG011W")
            {
                return "{MG011WOK}";
            }
            else if (Order == "{MG011?}")
            {
                return "{MG011?0~1}";
            }
            else if (Order == "{MG011*}")
            {
                return "{MG011*0}";
            }
            else
            {
                return "{MG011WNG}";
            }
        }
        /// <summary>
        /// Same scheme, but the query reply reads "0~3" rather than the two-state text. The write
        /// branch does not compare values against it, so any W-prefixed order is answered OK.
        /// </summary>
        private static string MG012(string Order)
        {
            if (Order == "{MG012R}")
            {
                return "{MG012R1}";
            }
            else if (Order.Substring(0, 7) == "{MG012W")
            {
                return "{MG012WOK}";
            }
            else if (Order == "{MG012?}")
            {
                return "{MG012?0~3}";
            }
            else if (Order == "{MG012*}")
            {
                return "{MG012*0}";
            }
            else
            {
                return "{MG012WNG}";
            }
        }
        /// <summary>
        /// Read 1, default 0, exact match on every action except the W prefix. Lowercase action
        /// letters, as in "{MG013r}", are not matched and get NG.
        /// </summary>
        private static string MG013(string Order)
        {
            if (Order == "{MG013R}")
            {
                return "{MG013R1}";
            }
            else if (Order.Substring(0, 7) == "{MG013W")
            {
                return "{MG013WOK}";
            }
            else if (Order == "{MG013?}")
            {
                return "{MG013?0~1}";
            }
            else if (Order == "{MG013*}")
            {
                return "{MG013*0}";
            }
            else
            {
                return "{MG013WNG}";
            }
        }
        /// <summary>
        /// Shared two-state scheme. The default reply "{MG014*0}" is returned only for the exact
        /// seven-character code plus "*}"; "{MG014* }" with a space gets NG.
        /// </summary>
        private static string MG014(string Order)
        {
            if (Order == "{MG014R}")
            {
                return "{MG014R1}";
            }
            else if (Order.Substring(0, 7) == "{MG014W")
            {
                return "{MG014WOK}";
            }
            else if (Order == "{MG014?}")
            {
                return "{MG014?0~1}";
            }
            else if (Order == "{MG014*}")
            {
                return "{MG014*0}";
            }
            else
            {
                return "{MG014WNG}";
            }
        }
        /// <summary>
        /// Read and default replies hold a count followed by bytes written as # and two hex digits.
        /// The read count 8 matches the eight bytes that follow it, and the default has a count of
        /// 0 followed by one "#00". The bytes are copied out as literal text.
        /// </summary>
        private static string MG015(string Order)
        {
            if (Order == "{MG015R}")
            {
                return "{MG015R8,#50#72#65#61#6D#62#6C#65}";
            }
            else if (Order.Substring(0, 7) == "{MG015W")
            {
                return "{MG015WOK}";
            }
            else if (Order == "{MG015?}")
            {
                return "{MG015?16,#00~#FF}";
            }
            else if (Order == "{MG015*}")
            {
                return "{MG015*0,#00}";
            }
            else
            {
                return "{MG015WNG}";
            }
        }
        /// <summary>
        /// The read reply carries plain text after its count, "9,Postamble", and that text has nine
        /// characters. The default reply uses the hex-byte form "0,#00", and the query reply names
        /// the byte range "#00~#FF".
        /// </summary>
        private static string MG016(string Order)
        {
            if (Order == "{MG016R}")
            {
                return "{MG016R9,Postamble}";
            }
            else if (Order.Substring(0, 7) == "{MG016W")
            {
                return "{MG016WOK}";
            }
            else if (Order == "{MG016?}")
            {
                return "{MG016?16,#00~#FF}";
            }
            else if (Order == "{MG016*}")
            {
                return "{MG016*0,#00}";
            }
            else
            {
                return "{MG016WNG}";
            }
        }
        /// <summary>
        /// The read reply has one byte, "1,#0D", and the default has two, "2,#0D#0A". In each, the
        /// leading number equals the count of #-prefixed bytes that follow it.
        /// </summary>
        private static string MG017(string Order)
        {
            if (Order == "{MG017R}")
            {
                return "{MG017R1,#0D}";
            }
            else if (Order.Substring(0, 7) == "{MG017W")
            {
                return "{MG017WOK}";
            }
            else if (Order == "{MG017?}")
            {
                return "{MG017?2,#00~#FF}";
            }
            else if (Order == "{MG017*}")
            {
                return "{MG017*2,#0D#0A}";
            }
            else
            {
                return "{MG017WNG}";
            }
        }
        /// <summary>
        /// Both values come back in one reply, separated by a comma, so a caller that splits the
        /// text after the action letter gets two fields. The read gives "1,3" and the default gives
        /// "0,0".
        /// </summary>
        private static string MG018(string Order)
        {
            if (Order == "{MG018R}")
            {
                return "{MG018R1,3}";
            }
            else if (Order.Substring(0, 7) == "{MG018W")
            {
                return "{MG018WOK}";
            }
            else if (Order == "{MG018?}")
            {
                return "{MG018?0~255,0~255}";
            }
            else if (Order == "{MG018*}")
            {
                return "{MG018*0,0}";
            }
            else
            {
                return "{MG018WNG}";
            }
        }
        /// <summary>
        /// Shared two-state scheme: read 1, default 0, and OK for any W-prefixed order. Nothing
        /// written here affects MGA00, whose group reply is its own literal.
        /// </summary>
        private static string MG019(string Order)
        {
            if (Order == "{MG019R}")
            {
                return "{MG019R1}";
            }
            else if (Order.Substring(0, 7) == "{MG019W")
            {
                return "{MG019WOK}";
            }
            else if (Order == "{MG019?}")
            {
                return "{MG019?0~1}";
            }
            else if (Order == "{MG019*}")
            {
                return "{MG019*0}";
            }
            else
            {
                return "{MG019WNG}";
            }
        }
        /// <summary>
        /// Same as MG019. The final branch also catches orders that differ only after the action
        /// letter, such as "{MG020RX}", which gets "{MG020WNG}".
        /// </summary>
        private static string MG020(string Order)
        {
            if (Order == "{MG020R}")
            {
                return "{MG020R1}";
            }
            else if (Order.Substring(0, 7) == "{MG020W")
            {
                return "{MG020WOK}";
            }
            else if (Order == "{MG020?}")
            {
                return "{MG020?0~1}";
            }
            else if (Order == "{MG020*}")
            {
                return "{MG020*0}";
            }
            else
            {
                return "{MG020WNG}";
            }
        }
        /// <summary>
        /// Read 3, default 1, with a single-field query reply. The write is acknowledged without
        /// any range check.
        /// </summary>
        private static string MG021(string Order)
        {
            if (Order == "{MG021R}")
            {
                return "{MG021R3}";
            }
            else if (Order.Substring(0, 7) == "{MG021W")
            {
                return "{MG021WOK}";
            }
            else if (Order == "{MG021?}")
            {
                return "{MG021?0~255}";
            }
            else if (Order == "{MG021*}")
            {
                return "{MG021*1}";
            }
            else
            {
                return "{MG021WNG}";
            }
        }
        /// <summary>
        /// Start of the MR family, which follows MG001's scheme. The read gives 3, the default
        /// gives 2, and the query reply is "1~10". "{MR001W11}" is still answered "{MR001WOK}",
        /// because only the prefix is compared.
        /// </summary>
        private static string MR001(string Order)
        {
            if (Order == "{MR001R}")
            {
                return "{MR001R3}";
            }
            else if (Order.Substring(0, 7) == "{MR001W")
            {
                return "{MR001WOK}";
            }
            else if (Order == "{MR001?}")
            {
                return "{MR001?1~10}";
            }
            else if (Order == "{MR001*}")
            {
                return "{MR001*2}";
            }
            else
            {
                return "{MR001WNG}";
            }
        }
        /// <summary>
        /// Read 3 and default 0. The exact comparison means a read must be exactly "{MR002R}"; the
        /// seven-character prefix test is used only for writes.
        /// </summary>
        private static string MR002(string Order)
        {
            if (Order == "{MR002R}")
            {
                return "{MR002R3}";
            }
            else if (Order.Substring(0, 7) == "{MR002W")
            {
                return "{MR002WOK}";
            }
            else if (Order == "{MR002?}")
            {
                return "{MR002?0~255}";
            }
            else if (Order == "{MR002*}")
            {
                return "{MR002*0}";
            }
            else
            {
                return "{MR002WNG}";
            }
        }
        /// <summary>
        /// A handler where read and default agree, both 1. A write changes nothing, so the read
        /// stays 1 whatever value is written.
        /// </summary>
        private static string MR003(string Order)
        {
            if (Order == "{MR003R}")
            {
                return "{MR003R1}";
            }
            else if (Order.Substring(0, 7) == "{MR003W")
            {
                return "{MR003WOK}";
            }
            else if (Order == "{MR003?}")
            {
                return "{MR003?0~1}";
            }
            else if (Order == "{MR003*}")
            {
                return "{MR003*1}";
            }
            else
            {
                return "{MR003WNG}";
            }
        }
        /// <summary>
        /// Three-field replies mix a number, a length and text: the read gives "1,10,No Scanner"
        /// and the default gives "0,7,No Read". In each, the middle field equals the length of the
        /// text after it: ten characters and seven.
        /// </summary>
        private static string MR004(string Order)
        {
            if (Order == "{MR004R}")
            {
                return "{MR004R1,10,No Scanner}";
            }
            else if (Order.Substring(0, 7) == "{MR004W")
            {
                return "{MR004WOK}";
            }
            else if (Order == "{MR004?}")
            {
                return "{MR004?0~1,10,#20~#7E}";
            }
            else if (Order == "{MR004*}")
            {
                return "{MR004*0,7,No Read}";
            }
            else
            {
                return "{MR004WNG}";
            }
        }
        /// <summary>
        /// Read and default both 1. The write branch sits between the read and query tests, so a W
        /// order is handled before either query is checked.
        /// </summary>
        private static string MR005(string Order)
        {
            if (Order == "{MR005R}")
            {
                return "{MR005R1}";
            }
            else if (Order.Substring(0, 7) == "{MR005W")
            {
                return "{MR005WOK}";
            }
            else if (Order == "{MR005?}")
            {
                return "{MR005?0~255}";
            }
            else if (Order == "{MR005*}")
            {
                return "{MR005*1}";
            }
            else
            {
                return "{MR005WNG}";
            }
        }
        /// <summary>
        /// Two-state scheme: read 1, default 0. Any order that is neither an exact form nor
        /// W-prefixed, such as "{MR006X}", gets "{MR006WNG}".
        /// </summary>
        private static string MR006(string Order)
        {
            if (Order == "{MR006R}")
            {
                return "{MR006R1}";
            }
            else if (Order.Substring(0, 7) == "{MR006W")
            {
                return "{MR006WOK}";
            }
            else if (Order == "{MR006?}")
            {
                return "{MR006?0~1}";
            }
            else if (Order == "{MR006*}")
            {
                return "{MR006*0}";
            }
            else
            {
                return "{MR006WNG}";
            }
        }
        /// <summary>
        /// Read 1, default 0, and a query reply "0~124". The value in a write is never parsed, so
        /// non-numeric text after the W is also answered OK.
        /// </summary>
        private static string MR007(string Order)
        {
            if (Order == "{MR007R}")
            {
                return "{MR007R1}";
            }
            else if (Order.Substring(0, 7) == "{MR007W")
            {
                return "{MR007WOK}";
            }
            else if (Order == "{MR007?}")
            {
                return "{MR007?0~124}";
            }
            else if (Order == "{MR007*}")
            {
                return "{MR007*0}";
            }
            else
            {
                return "{MR007WNG}";
            }
        }
        /// <summary>
        /// Read 1, default 0. Same branch order as every MR handler: exact read, write prefix,
        /// exact range query, exact default query, then NG.
        /// </summary>
        private static string MR008(string Order)
        {
            if (Order == "{MR008R}")
            {
                return "{MR008R1}";
            }
            else if (Order.Substring(0, 7) == "{MR008W")
            {
                return "{MR008WOK}";
            }
            else if (Order == "{MR008?}")
            {
                return "{MR008?0~255}";
            }
            else if (Order == "{MR008*}")
            {
                return "{MR008*0}";
            }
            else
            {
                return "{MR008WNG}";
            }
        }
        /// <summary>
        /// Read 15, default 10, query reply "1~20". All three are fixed, so repeated reads always
        /// return 15.
        /// </summary>
        private static string MR009(string Order)
        {
            if (Order == "{MR009R}")
            {
                return "{MR009R15}";
            }
            else if (Order.Substring(0, 7) == "{MR009W")
            {
                return "{MR009WOK}";
            }
            else if (Order == "{MR009?}")
            {
                return "{MR009?1~20}";
            }
            else if (Order == "{MR009*}")
            {
                return "{MR009*10}";
            }
            else
            {
                return "{MR009WNG}";
            }
        }
        /// <summary>
        /// Read 5, default 0, query reply "0~9". An empty write, "{MR010W}", still gets OK because
        /// it starts with the write prefix.
        /// </summary>
        private static string MR010(string Order)
        {
            if (Order == "{MR010R}")
            {
                return "{MR010R5}";
            }
            else if (Order.Substring(0, 7) == "{MR010W")
            {
                return "{MR010WOK}";
            }
            else if (Order == "{MR010?}")
            {
                return "{MR010?0~9}";
            }
            else if (Order == "{MR010*}")
            {
                return "{MR010*0}";
            }
            else
            {
                return "{MR010WNG}";
            }
        }

        /// <summary>
        /// Shared two-state scheme, read 1 and default 0. MRA00 answers the whole MR group in one
        /// reply and does not call this handler.
        /// </summary>
        private static string MR011(string Order)
        {
            if (Order == "{MR011R}")
            {
                return "{MR011R1}";
            }
            else if (Order.Substring(0, 7) == "{MR011W")
            {
                return "{MR011WOK}";
            }
            else if (Order == "{MR011?}")
            {
                return "{MR011?0~1}";
            }
            else if (Order == "{MR011*}")
            {
                return "{MR011*0}";
            }
            else
            {
                return "{MR011WNG}";
            }
        }
        /// <summary>
        /// Read 1, default 2, query reply "1~3". The read and default differ, and neither depends
        /// on earlier writes.
        /// </summary>
        private static string MR012(string Order)
        {
            if (Order == "{MR012R}")
            {
                return "{MR012R1}";
            }
            else if (Order.Substring(0, 7) == "{MR012W")
            {
                return "{MR012WOK}";
            }
            else if (Order == "{MR012?}")
            {
                return "{MR012?1~3}";
            }
            else if (Order == "{MR012*}")
            {
                return "{MR012*2}";
            }
            else
            {
                return "{MR012WNG}";
            }
        }
        /// <summary>
        /// The read reply is a count of 7 followed by seven #-prefixed hex bytes, and the same text
        /// appears in MR014's read. The default reply is a count and a single letter, "1,G".
        /// </summary>
        private static string MR013(string Order)
        {
            if (Order == "{MR013R}")
            {
                return "{MR013R7,#80#00#80#00#F8#F8#00}";
            }
            else if (Order.Substring(0, 7) == "{MR013W")
            {
                return "{MR013WOK}";
            }
            else if (Order == "{MR013?}")
            {
                return "{MR013?10,#00~#FF}";
            }
            else if (Order == "{MR013*}")
            {
                return "{MR013*1,G}";
            }
            else
            {
                return "{MR013WNG}";
            }
        }
        /// <summary>
        /// Returns the same read reply as MR013. The two differ only in their default replies:
        /// "1,S" here and "1,G" there.
        /// </summary>
        private static string MR014(string Order)
        {
            if (Order == "{MR014R}")
            {
                return "{MR014R7,#80#00#80#00#F8#F8#00}";
            }
            else if (Order.Substring(0, 7) == "{MR014W")
            {
                return "{MR014WOK}";
            }
            else if (Order == "{MR014?}")
            {
                return "{MR014?10,#00~#FF}";
            }
            else if (Order == "{MR014*}")
            {
                return "{MR014*1,S}";
            }
            else
            {
                return "{MR014WNG}";
            }
        }
        /// <summary>
        /// Last MR handler on the two-state scheme: read 1, default 0. It is reached through
        /// Command's "{MR015" prefix test.
        /// </summary>
        private static string MR015(string Order)
        {
            if (Order == "{MR015R}")
            {
                return "{MR015R1}";
            }
            else if (Order.Substring(0, 7) == "{MR015W")
            {
                return "{MR015WOK}";
            }
            else if (Order == "{MR015?}")
            {
                return "{MR015?0~1}";
            }
            else if (Order == "{MR015*}")
            {
                return "{MR015*0}";
            }
            else
            {
                return "{MR015WNG}";
            }
        }

        /// <summary>
        /// Start of the MT family, on the same scheme. The read gives 2 and the default gives 1,
        /// with query reply "0~3".
        /// </summary>
        private static string MT001(string Order)
        {
            if (Order == "{MT001R}")
            {
                return "{MT001R2}";
            }
            else if (Order.Substring(0, 7) == "{MT001W")
            {
                return "{MT001WOK}";
            }
            else if (Order == "{MT001?}")
            {
                return "{MT001?0~3}";
            }
            else if (Order == "{MT001*}")
            {
                return "{MT001*1}";
            }
            else
            {
                return "{MT001WNG}";
            }
        }
        /// <summary>
        /// Read 2, default 1, query reply "0~2". Writes are acknowledged as "{MT002WOK}" and not
        /// stored.
        /// </summary>
        private static string MT002(string Order)
        {
            if (Order == "{MT002R}")
            {
                return "{MT002R2}";
            }
            else if (Order.Substring(0, 7) == "{MT002W")
            {
                return "{MT002WOK}";
            }
            else if (Order == "{MT002?}")
            {
                return "{MT002?0~2}";
            }
            else if (Order == "{MT002*}")
            {
                return "{MT002*1}";
            }
            else
            {
                return "{MT002WNG}";
            }
        }
        /// <summary>
        /// Read 10, default 15, query reply "4~20". "{MT003R10}" is not an exact read, so it gets
        /// "{MT003WNG}" instead of echoing the value.
        /// </summary>
        private static string MT003(string Order)
        {
            if (Order == "{MT003R}")
            {
                return "{MT003R10}";
            }
            else if (Order.Substring(0, 7) == "{MT003W")
            {
                return "{MT003WOK}";
            }
            else if (Order == "{MT003?}")
            {
                return "{MT003?4~20}";
            }
            else if (Order == "{MT003*}")
            {
                return "{MT003*15}";
            }
            else
            {
                return "{MT003WNG}";
            }
        }
        /// <summary>
        /// Read 0, default 1. Here the read reports 0 where most two-state handlers report 1.
        /// </summary>
        private static string MT004(string Order)
        {
            if (Order == "{MT004R}")
            {
                return "{MT004R0}";
            }
            else if (Order.Substring(0, 7) == "{MT004W")
            {
                return "{MT004WOK}";
            }
            else if (Order == "{MT004?}")
            {
                return "{MT004?0~1}";
            }
            else if (Order == "{MT004*}")
            {
                return "{MT004*1}";
            }
            else
            {
                return "{MT004WNG}";
            }
        }
        /// <summary>
        /// Two-state scheme, read 1 and default 0. Each test reads at most seven characters or the
        /// whole string, and Command has checked the length.
        /// </summary>
        private static string MT005(string Order)
        {
            if (Order == "{MT005R}")
            {
                return "{MT005R1}";
            }
            else if (Order.Substring(0, 7) == "{MT005W")
            {
                return "{MT005WOK}";
            }
            else if (Order == "{MT005?}")
            {
                return "{MT005?0~1}";
            }
            else if (Order == "{MT005*}")
            {
                return "{MT005*0}";
            }
            else
            {
                return "{MT005WNG}";
            }
        }
        /// <summary>
        /// Same replies as MT005. Because Command dispatches on the six-character code, "{MT006R}"
        /// can only ever reach this handler.
        /// </summary>
        private static string MT006(string Order)
        {
            if (Order == "{MT006R}")
            {
                return "{MT006R1}";
            }
            else if (Order.Substring(0, 7) == "{MT006W")
            {
                return "{MT006WOK}";
            }
            else if (Order == "{MT006?}")
            {
                return "{MT006?0~1}";
            }
            else if (Order == "{MT006*}")
            {
                return "{MT006*0}";
            }
            else
            {
                return "{MT006WNG}";
            }
        }

        /// <summary>
        /// Two-field replies: the read gives "1,10" and the default gives "3,0". The query reply
        /// lists two parts, "0~60,0~59", one for each field.
        /// </summary>
        private static string MT007(string Order)
        {
            if (Order == "{MT007R}")
            {
                return "{MT007R1,10}";
            }
            else if (Order.Substring(0, 7) == "{MT007W")
            {
                return "{MT007WOK}";
            }
            else if (Order == "{MT007?}")
            {
                return "{MT007?0~60,0~59}";
            }
            else if (Order == "{MT007*}")
            {
                return "{MT007*3,0}";
            }
            else
            {
                return "{MT007WNG}";
            }
        }
        /// <summary>
        /// Read 10, default 3, query reply "0~255". A write such as "{MT008W300}" still gets OK;
        /// nothing is checked against the query text.
        /// </summary>
        private static string MT008(string Order)
        {
            if (Order == "{MT008R}")
            {
                return "{MT008R10}";
            }
            else if (Order.Substring(0, 7) == "{MT008W")
            {
                return "{MT008WOK}";
            }
            else if (Order == "{MT008?}")
            {
                return "{MT008?0~255}";
            }
            else if (Order == "{MT008*}")
            {
                return "{MT008*3}";
            }
            else
            {
                return "{MT008WNG}";
            }
        }
        /// <summary>
        /// Read 10, default 0, and a query reply "0~2048", the widest span among the single
        /// handlers. The values are still returned as fixed text.
        /// </summary>
        private static string MT009(string Order)
        {
            if (Order == "{MT009R}")
            {
                return "{MT009R10}";
            }
            else if (Order.Substring(0, 7) == "{MT009W")
            {
                return "{MT009WOK}";
            }
            else if (Order == "{MT009?}")
            {
                return "{MT009?0~2048}";
            }
            else if (Order == "{MT009*}")
            {
                return "{MT009*0}";
            }
            else
            {
                return "{MT009WNG}";
            }
        }
        /// <summary>
        /// Two-state scheme: read 1, default 0, OK for any W-prefixed order.
        /// </summary>
        private static string MT010(string Order)
        {
            if (Order == "{MT010R}")
            {
                return "{MT010R1}";
            }
            else if (Order.Substring(0, 7) == "{MT010W")
            {
                return "{MT010WOK}";
            }
            else if (Order == "{MT010?}")
            {
                return "{MT010?0~1}";
            }
            else if (Order == "{MT010*}")
            {
                return "{MT010*0}";
            }
            else
            {
                return "{MT010WNG}";
            }
        }
        /// <summary>
        /// Same replies as MT010. Trailing spaces or other characters on a read make it inexact,
        /// and it gets "{MT011WNG}".
        /// </summary>
        private static string MT011(string Order)
        {
            if (Order == "{MT011R}")
            {
                return "{MT011R1}";
            }
            else if (Order.Substring(0, 7) == "{MT011W")
            {
                return "{MT011WOK}";
            }
            else if (Order == "{MT011?}")
            {
                return "{MT011?0~1}";
            }
            else if (Order == "{MT011*}")
            {
                return "{MT011*0}";
            }
            else
            {
                return "{MT011WNG}";
            }
        }
        /// <summary>
        /// Read 1, default 0, query reply "0~1". This is the last of the plain two-state MT
        /// handlers before MT013.
        /// </summary>
        private static string MT012(string Order)
        {
            if (Order == "{MT012R}")
            {
                return "{MT012R1}";
            }
            else if (Order.Substring(0, 7) == "{MT012W")
            {
                return "{MT012WOK}";
            }
            else if (Order == "{MT012?}")
            {
                return "{MT012?0~1}";
            }
            else if (Order == "{MT012*}")
            {
                return "{MT012*0}";
            }
            else
            {
                return "{MT012WNG}";
            }
        }
        /// <summary>
        /// The read and default replies are twelve-digit fields, while the query reply is the
        /// single span "0~60". All three are literals, so the read never changes.
        /// </summary>
        private static string MT013(string Order)
        {
            if (Order == "{MT013R}")
            {
                return "{MT013R180101120059}";
            }
            else if (Order.Substring(0, 7) == "{MT013W")
            {
                return "{MT013WOK}";
            }
            else if (Order == "{MT013?}")
            {
                return "{MT013?0~60}";
            }
            else if (Order == "{MT013*}")
            {
                return "{MT013*180101000000}";
            }
            else
            {
                return "{MT013WNG}";
            }
        }
        /// <summary>
        /// Two-state scheme, read 1 and default 0. Writes are acknowledged on the prefix alone.
        /// </summary>
        private static string MT014(string Order)
        {
            if (Order == "{MT014R}")
            {
                return "{MT014R1}";
            }
            else if (Order.Substring(0, 7) == "{MT014W")
            {
                return "{MT014WOK}";
            }
            else if (Order == "{MT014?}")
            {
                return "{MT014?0~1}";
            }
            else if (Order == "{MT014*}")
            {
                return "{MT014*0}";
            }
            else
            {
                return "{MT014WNG}";
            }
        }
        /// <summary>
        /// Read and default are both 0 here. A write still has no effect on either.
        /// </summary>
        private static string MT015(string Order)
        {
            if (Order == "{MT015R}")
            {
                return "{MT015R0}";
            }
            else if (Order.Substring(0, 7) == "{MT015W")
            {
                return "{MT015WOK}";
            }
            else if (Order == "{MT015?}")
            {
                return "{MT015?0~1}";
            }
            else if (Order == "{MT015*}")
            {
                return "{MT015*0}";
            }
            else
            {
                return "{MT015WNG}";
            }
        }

        /// <summary>
        /// Read 10, default 5, query reply "0~255". This is the last MT handler reachable through
        /// Command's "{MT016" prefix.
        /// </summary>
        private static string MT016(string Order)
        {
            if (Order == "{MT016R}")
            {
                return "{MT016R10}";
            }
            else if (Order.Substring(0, 7) == "{MT016W")
            {
                return "{MT016WOK}";
            }
            else if (Order == "{MT016?}")
            {
                return "{MT016?0~255}";
            }
            else if (Order == "{MT016*}")
            {
                return "{MT016*5}";
            }
            else
            {
                return "{MT016WNG}";
            }
        }

        /// <summary>
        /// MS handlers work per channel. The two characters after the seven-character prefix are
        /// treated as a channel number and echoed into the reply, so "{MS001R03}" returns
        /// "{MS001R03,1}". An order shorter than nine characters gets an NG reply.
        /// </summary>
        private static string MS001(string Order)
        {
            // Each action is tested on the first seven characters, so anything after the two
            // echoed characters is dropped. "{MS001R03,extra}" returns "{MS001R03,1}".
            if (Order.Substring(0, 7) == "{MS001R")
            {
                return "{MS001R" + Order.Substring(7, 2) + ",1}";
            }
            else if (Order.Substring(0, 7) == "{MS001W")
            {
                // The write reply puts a comma between the echoed characters and OK, as in
                // "{MS001W03,OK}". The MG, MR and MT families reply without a comma, for example
                // "{MG001WOK}".
                return "{MS001W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS001?")
            {
                return "{MS001?" + Order.Substring(7, 2) + ",0~1}";
            }
            else if (Order.Substring(0, 7) == "{MS001*")
            {
                return "{MS001*" + Order.Substring(7, 2) + ",1}";
            }
            else
            {
                // Any other action letter gets an NG reply that still carries W and the echoed
                // characters, so "{MS001X03}" returns "{MS001W03,NG}".
                return "{MS001W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// Substring(7, 2) needs at least nine characters, and Command returns an NG reply before
        /// dispatch for any shorter MS0 order. "{MS002R03}" returns "{MS002R03,1,48}", and the read
        /// and default replies are identical.
        /// </summary>
        private static string MS002(string Order)
        {
            if (Order.Substring(0, 7) == "{MS002R")
            {
                return "{MS002R" + Order.Substring(7, 2) + ",1,48}";
            }
            else if (Order.Substring(0, 7) == "{MS002W")
            {
                return "{MS002W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS002?")
            {
                return "{MS002?" + Order.Substring(7, 2) + ",1~99,1~99}";
            }
            else if (Order.Substring(0, 7) == "{MS002*")
            {
                return "{MS002*" + Order.Substring(7, 2) + ",1,48}";
            }
            else
            {
                return "{MS002W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// The two echoed characters are copied as they are, not parsed as a number, so
        /// "{MS003Rab}" returns "{MS003Rab,XX}". The read and default both carry "XX".
        /// </summary>
        private static string MS003(string Order)
        {
            if (Order.Substring(0, 7) == "{MS003R" )
            {
                return "{MS003R" + Order.Substring(7, 2) + ",XX}";
            }
            else if (Order.Substring(0, 7) == "{MS003W")
            {
                return "{MS003W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS003?")
            {
                return "{MS003?" + Order.Substring(7, 2) + ",#20~#7E}";
            }
            else if (Order.Substring(0, 7) == "{MS003*")
            {
                return "{MS003*" + Order.Substring(7, 2) + ",XX}";
            }
            else
            {
                return "{MS003W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// The read gives 2 and the default gives 1 after the echoed characters, with query reply
        /// "0~2". Every reply repeats the same two characters that were sent.
        /// </summary>
        private static string MS004(string Order)
        {
            if (Order.Substring(0, 7) == "{MS004R")
            {
                return "{MS004R" + Order.Substring(7, 2) + ",2}";
            }
            else if (Order.Substring(0, 7) == "{MS004W")
            {
                return "{MS004W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS004?")
            {
                return "{MS004?" + Order.Substring(7, 2) + ",0~2}";
            }
            else if (Order.Substring(0, 7) == "{MS004*")
            {
                return "{MS004*" + Order.Substring(7, 2) + ",1}";
            }
            else
            {
                return "{MS004W" + Order.Substring(7, 2) + ",NG}";
            }
        }

        /// <summary>
        /// Read 2, default 1, query reply "0~3". "{MS005?07}" returns "{MS005?07,0~3}".
        /// </summary>
        private static string MS005(string Order)
        {
            if (Order.Substring(0, 7) == "{MS005R")
            {
                return "{MS005R" + Order.Substring(7, 2) + ",2}";
            }
            else if (Order.Substring(0, 7) == "{MS005W")
            {
                return "{MS005W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS005?")
            {
                return "{MS005?" + Order.Substring(7, 2) + ",0~3}";
            }
            else if (Order.Substring(0, 7) == "{MS005*")
            {
                return "{MS005*" + Order.Substring(7, 2) + ",1}";
            }
            else
            {
                return "{MS005W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// Read 0, default 1. The order of the tests does not matter here, because the four action
        /// letters are different characters at index 6.
        /// </summary>
        private static string MS006(string Order)
        {
            if (Order.Substring(0, 7) == "{MS006R")
            {
                return "{MS006R" + Order.Substring(7, 2) + ",0}";
            }
            else if (Order.Substring(0, 7) == "{MS006W")
            {
                return "{MS006W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS006?")
            {
                return "{MS006?" + Order.Substring(7, 2) + ",0~1}";
            }
            else if (Order.Substring(0, 7) == "{MS006*")
            {
                return "{MS006*" + Order.Substring(7, 2) + ",1}";
            }
            else
            {
                return "{MS006W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// Same replies as MS006: read 0, default 1. The echoed characters come from indexes 7 and
        /// 8 of the order.
        /// </summary>
        private static string MS007(string Order)
        {
            if (Order.Substring(0, 7) == "{MS007R")
            {
                return "{MS007R" + Order.Substring(7, 2) + ",0}";
            }
            else if (Order.Substring(0, 7) == "{MS007W")
            {
                return "{MS007W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS007?")
            {
                return "{MS007?" + Order.Substring(7, 2) + ",0~1}";
            }
            else if (Order.Substring(0, 7) == "{MS007*")
            {
                return "{MS007*" + Order.Substring(7, 2) + ",1}";
            }
            else
            {
                return "{MS007W" + Order.Substring(7, 2) + ",NG}";
            }
        }

        /// <summary>
        /// Read 1, default 0, the reverse of MS006 and MS007.
        /// </summary>
        private static string MS008(string Order)
        {
            if (Order.Substring(0, 7) == "{MS008R")
            {
                return "{MS008R" + Order.Substring(7, 2) + ",1}";
            }
            else if (Order.Substring(0, 7) == "{MS008W")
            {
                return "{MS008W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS008?")
            {
                return "{MS008?" + Order.Substring(7, 2) + ",0~1}";
            }
            else if (Order.Substring(0, 7) == "{MS008*")
            {
                return "{MS008*" + Order.Substring(7, 2) + ",0}";
            }
            else
            {
                return "{MS008W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// Two fields after the echoed characters: the read gives "1,#20" and the default gives
        /// "0,#00". The query reply names a two-part form ending in a byte range.
        /// </summary>
        private static string MS009(string Order)
        {
            if (Order.Substring(0, 7) == "{MS009R")
            {
                return "{MS009R" + Order.Substring(7, 2) + ",1,#20}";
            }
            else if (Order.Substring(0, 7) == "{MS009W")
            {
                return "{MS009W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS009?")
            {
                return "{MS009?" + Order.Substring(7, 2) + ",0~1,#00~#FF}";
            }
            else if (Order.Substring(0, 7) == "{MS009*")
            {
                return "{MS009*" + Order.Substring(7, 2) + ",0,#00}";
            }
            else
            {
                return "{MS009W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// Read 1, default 0. A write such as "{MS010W05,1}" returns "{MS010W05,OK}", and the value
        /// after the comma is ignored.
        /// </summary>
        private static string MS010(string Order)
        {
            if (Order.Substring(0, 7) == "{MS010R")
            {
                return "{MS010R" + Order.Substring(7, 2) + ",1}";
            }
            else if (Order.Substring(0, 7) == "{MS010W")
            {
                return "{MS010W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS010?")
            {
                return "{MS010?" + Order.Substring(7, 2) + ",0~1}";
            }
            else if (Order.Substring(0, 7) == "{MS010*")
            {
                return "{MS010*" + Order.Substring(7, 2) + ",0}";
            }
            else
            {
                return "{MS010W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// Same replies as MS010. Different echoed characters yield the same values, so
        /// "{MS011R01}" and "{MS011R12}" both report 1.
        /// </summary>
        private static string MS011(string Order)
        {
            if (Order.Substring(0, 7) == "{MS011R")
            {
                return "{MS011R" + Order.Substring(7, 2) + ",1}";
            }
            else if (Order.Substring(0, 7) == "{MS011W")
            {
                return "{MS011W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS011?")
            {
                return "{MS011?" + Order.Substring(7, 2) + ",0~1}";
            }
            else if (Order.Substring(0, 7) == "{MS011*")
            {
                return "{MS011*" + Order.Substring(7, 2) + ",0}";
            }
            else
            {
                return "{MS011W" + Order.Substring(7, 2) + ",NG}";
            }
        }
        /// <summary>
        /// Last per-channel handler: read 1, default 0. MSA00 answers all channels at once with its
        /// own literal text.
        /// </summary>
        private static string MS012(string Order)
        {
            if (Order.Substring(0, 7) == "{MS012R")
            {
                return "{MS012R" + Order.Substring(7, 2) + ",1}";
            }
            else if (Order.Substring(0, 7) == "{MS012W")
            {
                return "{MS012W" + Order.Substring(7, 2) + ",OK}";
            }
            else if (Order.Substring(0, 7) == "{MS012?")
            {
                return "{MS012?" + Order.Substring(7, 2) + ",0~1}";
            }
            else if (Order.Substring(0, 7) == "{MS012*")
            {
                return "{MS012*" + Order.Substring(7, 2) + ",0}";
            }
            else
            {
                return "{MS012W" + Order.Substring(7, 2) + ",NG}";
            }
        }

        /// <summary>
        /// The read, range and default queries must be exactly "{ME001R0}", "{ME001?0}" and
        /// "{ME001*0}"; any other index reaches NG. The NG reply copies index 6, which is the
        /// action letter, so "{ME001R1}" returns "{ME001WR,NG}".
        /// </summary>
        private static string ME001(string Order)
        {
            if (Order == "{ME001R0}")
            {
                return "{ME001R3,0}";
            }
            else if (Order.Substring(0, 7) == "{ME001W")
            {
                // The character at index 7 of the order, the first after the action letter, is
                // echoed into the reply.
                return "{ME001W" + Order.Substring(7, 1) + ",OK}";
            }
            else if (Order == "{ME001?0}")
            {
                return "{ME001?0~3,0~1}";
            }
            else if (Order == "{ME001*0}")
            {
                return "{ME001*0,0}";
            }
            else
            {
                return "{ME001W" + Order.Substring(6, 1) + ",NG}";
            }
        }
        /// <summary>
        /// Same shape as ME001 with different fixed values. "{ME002W1,1}" echoes the character at
        /// index 7 and returns "{ME002W1,OK}".
        /// </summary>
        private static string ME002(string Order)
        {
            if (Order == "{ME002R0}")
            {
                return "{ME002R0,1}";
            }
            else if (Order.Substring(0, 7) == "{ME002W")
            {
                return "{ME002W" + Order.Substring(7, 1) + ",OK}";
            }
            else if (Order == "{ME002?0}")
            {
                return "{ME002?0,0~1}";
            }
            else if (Order == "{ME002*0}")
            {
                return "{ME002*0,0}";
            }
            else
            {
                return "{ME002W" + Order.Substring(6, 1) + ",NG}";
            }
        }
        /// <summary>
        /// From ME003 onward, reads match on prefix, so "{ME003R2}" also gets a fixed reply with
        /// the character at index 7 echoed. Range and default queries still accept only the exact
        /// "0" form.
        /// </summary>
        private static string ME003(string Order)
        {
            if (Order.Substring(0, 7) == "{ME003R")
            {
                // Command's nine-character minimum means index 7 exists here, so "{ME003R2}"
                // returns "{ME003R2,1,48}".
                return "{ME003R" + Order.Substring(7,1) + ",1,48}";
            }
            else if (Order.Substring(0, 7) == "{ME003W")
            {
                return "{ME003W" + Order.Substring(7, 1) + ",OK}";
            }
            else if (Order == "{ME003?0}")
            {
                return "{ME003?1~3,0~99,0~99}";
            }
            else if (Order == "{ME003*0}")
            {
                return "{ME003*0,0,0}";
            }
            else
            {
                // Orders that are neither a prefixed read or write nor an exact "0" query end
                // here. "{ME003?1}" returns "{ME003W?,NG}" because index 6 holds the action
                // letter.
                return "{ME003W" + Order.Substring(6, 1) + ",NG}";
            }
        }
        /// <summary>
        /// The read reply carries a # and six hex digits, "#000000", for every index. The query and
        /// default replies are fixed and accept only the index 0 form.
        /// </summary>
        private static string ME004(string Order)
        {
            if (Order.Substring(0, 7) == "{ME004R")
            {
                return "{ME004R" + Order.Substring(7, 1) + ",#000000}";
            }
            else if (Order.Substring(0, 7) == "{ME004W")
            {
                return "{ME004W" + Order.Substring(7, 1) + ",OK}";
            }
            else if (Order == "{ME004?0}")
            {
                return "{ME004?1~3,#000000~#FFFFFF}";
            }
            else if (Order == "{ME004*0}")
            {
                return "{ME004*0,#000000}";
            }
            else
            {
                return "{ME004W" + Order.Substring(6, 1) + ",NG}";
            }
        }
        /// <summary>
        /// The read reply has three values after the echoed index, "20,3,ABC", whatever index was
        /// sent. The default reply has four, "0,0,0,#00".
        /// </summary>
        private static string ME005(string Order)
        {
            if (Order.Substring(0, 7) == "{ME005R" )
            {
                return "{ME005R" + Order.Substring(7, 1) + ",20,3,ABC}";
            }
            else if (Order.Substring(0, 7) == "{ME005W")
            {
                return "{ME005W" + Order.Substring(7, 1) + ",OK}";
            }
            else if (Order == "{ME005?0}")
            {
                return "{ME005?1~3,0~99,0~5,#20~#7F}";
            }
            else if (Order == "{ME005*0}")
            {
                return "{ME005*0,0,0,#00}";
            }
            else
            {
                return "{ME005W" + Order.Substring(6, 1) + ",NG}";
            }
        }

        /// <summary>
        /// ME006 and ME007 echo the index after the action letter, three characters (format,
        /// comma, block or additional) or fewer where the order ends sooner. An order shorter than
        /// nine characters gets an NG reply. For example "{ME006R1,3}" returns "{ME006R1,3,10,1,A,1}".
        /// </summary>
        private static string ME006(string Order)
        {
            if (Order.Substring(0, 7) == "{ME006R")
            {
                // Length - 8 counts the characters between the seven-character prefix and the
                // closing brace, and Min caps the echo at three. "{ME006W2,1,X,5}" has fifteen
                // characters, so three characters are copied: "2,1".
                return "{ME006R" + Order.Substring(7, System.Math.Min(3, Order.Length - 8)) + ",10,1,A,1}";
            }
            else if (Order.Substring(0, 7) == "{ME006W")
            {
                return "{ME006W" + Order.Substring(7, System.Math.Min(3, Order.Length - 8)) + ",OK}";
            }
            else if (Order == "{ME006?0}")
            {
                return "{ME006?1~3,1~3,0~99,0~2,#20~#7F,0~1}";
            }
            else if (Order == "{ME006*0}")
            {
                return "{ME006*0,0,0,0,#00,0}";
            }
            else
            {
                // The NG branch takes three characters starting at index 6, so the action letter
                // and the next two characters are copied. "{ME006X123}" returns "{ME006WX12,NG}".
                return "{ME006W" + Order.Substring(6, 3) + ",NG}";
            }
        }
        /// <summary>
        /// Same echo rule as ME006. "{ME007R3}" has one character between the prefix and the brace,
        /// so Min gives 1 and the reply is "{ME007R3,5,ABCDE}".
        /// </summary>
        private static string ME007(string Order)
        {
            if (Order.Substring(0, 7) == "{ME007R")
            {
                return "{ME007R" + Order.Substring(7, System.Math.Min(3, Order.Length - 8)) + ",5,ABCDE}";
            }
            else if (Order.Substring(0, 7) == "{ME007W")
            {
                return "{ME007W" + Order.Substring(7, System.Math.Min(3, Order.Length - 8)) + ",OK}";
            }
            else if (Order == "{ME007?0}")
            {
                return "{ME007?1~3,1~5,0~5,#20~#7F}";
            }
            else if (Order == "{ME007*0}")
            {
                return "{ME007*0,0,0,#00}";
            }
            else
            {
                return "{ME007W" + Order.Substring(6, 3) + ",NG}";
            }
        }
        /// <summary>
        /// Back to a one-character echo, so "{ME008R2}" returns "{ME008R2,4,1434}". The default
        /// reply ends with a field of eight zero digits.
        /// </summary>
        private static string ME008(string Order)
        {
            if (Order.Substring(0, 7) == "{ME008R")
            {
                return "{ME008R" + Order.Substring(7, 1) + ",4,1434}";
            }
            else if (Order.Substring(0, 7) == "{ME008W")
            {
                return "{ME008W" + Order.Substring(7, 1) + ",OK}";
            }
            else if (Order == "{ME008?0}")
            {
                return "{ME008?1~3,0~8,0~8}";
            }
            else if (Order == "{ME008*0}")
            {
                return "{ME008*0,0,00000000}";
            }
            else
            {
                return "{ME008W" + Order.Substring(6, 1) + ",NG}";
            }
        }

        /// <summary>
        /// Group reply covering entries 01 to 21 in one string. Each entry is a two-digit number, a
        /// comma and its values, and entries are separated by semicolons. Reads and queries match
        /// exactly and writes match on prefix, as in the single handlers. The read and default
        /// replies differ only in entry 01. M_ALL uses this handler for row 1.
        /// </summary>
        private static string MGA00(string Order)
        {
            if (Order == "{MGA00R}")
            {
                return "{MGA00R01,4;02,6,5,2,1;03,0;04,1;05,1,0,0,1,0;06,16,Wireless Scanner;07,0;08,4,1234;09,9,1,#2C,3,234;10,0;11,0;12,0;13,0;14,0;15,1,#42;16,1,#45;17,2,#0D#0A;18,0,0;19,0;20,0;21,1}";
            }
            else if (Order.Substring(0, 7) == "{MGA00W")
            {
                return "{MGA00WOK}";
            }
            else if (Order == "{MGA00?}")
            {
                return "{MGA00?01,1:4:5;02,1~11,1~5,1~2,1~2;03,0~2;04,0~1;05,1~24,0~2,0~1,0~1,0~1;06,16,#20~#7E;07,0~1;08,8,0~9;09,1~16,1~2,#00~#FF,7,0:2~4;10,0~1;11,0~1;12,0~3;13,0~1;14,0~1;15,16,#00~#FF;16,16,#00~#FF;17,2,#00~#FF;18,0~255,0~255;19,0~1;20,0~1;21,1~255}";
            }
            else if (Order == "{MGA00*}")
            {
                return "{MGA00*01,5;02,6,5,2,1;03,0;04,1;05,1,0,0,1,0;06,16,Wireless Scanner;07,0;08,4,1234;09,9,1,#2C,3,234;10,0;11,0;12,0;13,0;14,0;15,1,#42;16,1,#45;17,2,#0D#0A;18,0,0;19,0;20,0;21,1}";
            }
            else
            {
                return "{MGA00WNG}";
            }
        }

        /// <summary>
        /// Group reply for entries 01 to 15, in the same semicolon-separated form as MGA00. The
        /// read and default replies are identical strings. M_ALL uses this handler for row 2.
        /// </summary>
        private static string MRA00(string Order)
        {
            if (Order == "{MRA00R}")
            {
                return "{MRA00R01,2;02,0;03,0;04,0,7,No Read;05,1;06,0;07,6;08,30;09,10;10,0;11,0;12,2;13,7,#80#00#F8#80#F8#F8#00;14,1,#53;15,0}";
            }
            else if (Order.Substring(0, 7) == "{MRA00W")
            {
                return "{MRA00WOK}";
            }
            else if (Order == "{MRA00?}")
            {
                return "{MRA00?01,2:5:7:8;02,0~255;03,0~1;04,0~1,10,#20~#7E;05,0~255;06,0~1;07,0~124;08,0~255;09,1~20;10,0~9;11,0~1;12,1~3;13,10,#00~#FF;14,10,#00~#FF;15,0~1}";
            }
            else if (Order == "{MRA00*}")
            {
                return "{MRA00*01,2;02,0;03,0;04,0,7,No Read;05,1;06,0;07,6;08,30;09,10;10,0;11,0;12,2;13,7,#80#00#F8#80#F8#F8#00;14,1,#53;15,0}";
            }
            else
            {
                return "{MRA00WNG}";
            }
        }

        /// <summary>
        /// Group reply for entries 01 to 16; entry 13 is a twelve-digit field. The read and default
        /// replies are identical. M_ALL uses this handler for row 3.
        /// </summary>
        private static string MTA00(string Order)
        {
            if (Order == "{MTA00R}")
            {
                return "{MTA00R01,1;02,1;03,15;04,1;05,0;06,0;07,3,0;08,3;09,0;10,0;11,0;12,0;13,171212173045;14,1;15,1;16,5}";
            }
            else if (Order.Substring(0, 7) == "{MTA00W")
            {
                return "{MTA00WOK}";
            }
            else if (Order == "{MTA00?}")
            {
                return "{MTA00?01,0~3;02,0~2;03,4~20;04,0~1;05,0~1;06,0~1;07,0~60,0~59;08,0~60;09,0~2048;10,0~1;11,0~1;12,0~1;13,0~60;14,0~1;15,0~1;16,0~255}";
            }
            else if (Order == "{MTA00*}")
            {
                return "{MTA00*01,1;02,1;03,15;04,1;05,0;06,0;07,3,0;08,3;09,0;10,0;11,0;12,0;13,171212173045;14,1;15,1;16,5}";
            }
            else
            {
                return "{MTA00WNG}";
            }
        }
        /// <summary>
        /// Tests only the character at index 6 and copies the order's first seven characters into
        /// the reply, so the digits sent name the reply. "{MSA05R}" returns
        /// "{MSA05R01,1;02,1,99;...}". Command routes any order of eight or more characters that
        /// starts with "{MSA" here, and the nine-character MS0 check does not apply.
        /// </summary>
        private static string MSA00(string Order)
        {
            if (Order.Substring(6, 1) == "R")
            {
                // The read and default replies list entries 01 to 12 with identical values,
                // whatever digits follow "{MSA".
                return Order.Substring(0, 7) + "01,1;02,1,99;03,XX;04,0;05,0;06,0;07,0;08,0;09,0,#00;10,0;11,0;12,0}";
            }
            else if (Order.Substring(6, 1) == "W")
            {
                return Order.Substring(0, 7) + "OK}";
            }
            else if (Order.Substring(6, 1) == "?")
            {
                return Order.Substring(0, 7) + "01,0~1;02,1~99,1~99;03,#20~#7E;04,0~1;05,0~2;06,0~1;07,0~4;08,0~1;09,0~1,#00~#FF;10,0~1;11,0~1;12,0~1}";
            }
            else if (Order.Substring(6, 1) == "*")
            {
                return Order.Substring(0, 7) + "01,1;02,1,99;03,XX;04,0;05,0;06,0;07,0;08,0;09,0,#00;10,0;11,0;12,0}";
            }
            else
            {
                // An unknown action letter stays in the reply instead of being replaced by W:
                // "{MSA01X}" returns "{MSA01XNG}".
                return Order.Substring(0, 7) + "NG}";
            }
        }

        /// <summary>
        /// Builds a multi-row answer through shared state. Slot 0 gets a header carrying the row
        /// count, and slots 1 to 7 get the replies of MGA00, MRA00, MTA00 and MSA00 for channels
        /// 01, 05, 09 and 12. Only the header is returned; the rows are left in
        /// MyParameter.ASK_Content.
        /// </summary>
        private static string M_ALL(string Order)
        {
            MyParameter.bASK_Rows = 7;
            // One slot more than the row count, because slot 0 holds the header. With 7 rows the
            // array has eight entries, indexes 0 to 7. A new array is allocated on each call.
            MyParameter.ASK_Content = new string[MyParameter.bASK_Rows + 1];


            // Each row is exactly the reply a direct order would get, because the group handlers
            // are called with their own exact read orders.
            if (Order == "{M ALLR}")
            {
                // The header embeds the row count, so it reads "{M ALLR7}".
                MyParameter.ASK_Content[0]="{M ALLR" + MyParameter.bASK_Rows.ToString() + "}";
                MyParameter.ASK_Content[1] = MGA00("{MGA00R}");
                MyParameter.ASK_Content[2] = MRA00("{MRA00R}");
                MyParameter.ASK_Content[3] = MTA00("{MTA00R}");
                // Rows 4 to 7 use four fixed channel orders. MSA00 echoes the first seven
                // characters, so each row starts with its own channel digits, such as "{MSA01R".
                MyParameter.ASK_Content[4] = MSA00("{MSA01R}");
                MyParameter.ASK_Content[5] = MSA00("{MSA05R}");
                MyParameter.ASK_Content[6] = MSA00("{MSA09R}");
                MyParameter.ASK_Content[7] = MSA00("{MSA12R}");
                return MyParameter.ASK_Content[0];
            }
            else if (Order == "{M ALL?}")
            {
                // The range-query form fills the same slots with the "?" replies under the header
                // "{M ALL?7}".
                MyParameter.ASK_Content[0] = "{M ALL?" + MyParameter.bASK_Rows.ToString() + "}";
                MyParameter.ASK_Content[1] = MGA00("{MGA00?}");
                MyParameter.ASK_Content[2] = MRA00("{MRA00?}");
                MyParameter.ASK_Content[3] = MTA00("{MTA00?}");
                MyParameter.ASK_Content[4] = MSA00("{MSA01?}");
                MyParameter.ASK_Content[5] = MSA00("{MSA05?}");
                MyParameter.ASK_Content[6] = MSA00("{MSA09?}");
                MyParameter.ASK_Content[7] = MSA00("{MSA12?}");
                return MyParameter.ASK_Content[0];
            }
            else if (Order == "{M ALL*}")
            {
                // The default form fills the slots with the "*" replies under the header "{M
                // ALL*7}".
                MyParameter.ASK_Content[0] = "{M ALL*" + MyParameter.bASK_Rows.ToString() + "}";
                MyParameter.ASK_Content[1] = MGA00("{MGA00*}");
                MyParameter.ASK_Content[2] = MRA00("{MRA00*}");
                MyParameter.ASK_Content[3] = MTA00("{MTA00*}");
                MyParameter.ASK_Content[4] = MSA00("{MSA01*}");
                MyParameter.ASK_Content[5] = MSA00("{MSA05*}");
                MyParameter.ASK_Content[6] = MSA00("{MSA09*}");
                MyParameter.ASK_Content[7] = MSA00("{MSA12*}");
                return MyParameter.ASK_Content[0];
            }
            else
            {
                return "{M ALLWNG}";
            }
        }

        /// <summary>
        /// Checks run in a fixed order. It resets the row count, returns empty for null or fewer
        /// than six characters, and returns empty for text not wrapped in { and }. It then answers
        /// three exact orders and dispatches the rest by prefix. Rejected and unknown orders get an
        /// empty string, which is different from the NG replies that handlers produce.
        /// </summary>
        public static string Command(string Order)
        {
            // Done before any check, so a row count left by an earlier M ALL order does not carry
            // over to this one; only M_ALL sets it again. ASK_Content is not cleared here.
            MyParameter.bASK_Rows = 0;

            // The null test comes first, and || short-circuits, so Length is never read on null. A
            // five-character order such as "{M A}" returns empty.
            if (Order == null || Order.Length < 6)
            {
                return "";
            }
            else if (Order.Substring(0, 1) != "{" || Order.Substring(Order.Length - 1, 1) != "}")
            {
                return "";
            }
            else if (Order == "{M VERR}")
            {
                // The three exact orders here are answered before dispatch, so they never reach a
                // handler.
                return "{M VERRXXX.XXX}";
            }
            else if (Order == "{M DEFW}")
            {
                return "{M DEFWOK}";
            }
            else if (Order == "{M CMDW}")
            {
                return "{M CMDWOK}";
            }
            else
            {
                // Orders of six or seven characters that are not one of the exact orders above
                // skip dispatch and reach the final empty return. The handlers depend on this to
                // call Substring(0, 7) without a length check.
                if (Order.Length > 7)
                {
                    // MS0 and ME0 orders carry a barcode ID or an index after the action letter.
                    if (Order.Length < 9 && (Order.Substring(0, 4) == "{MS0" || Order.Substring(0, 4) == "{ME0"))
                    {
                        // A nine-character minimum keeps the MS handlers' Substring(7, 2) and
                        // ME006's Substring(6, 3) in range. "{MS001R}" has eight characters and
                        // gets "{MS001WNG}" here without reaching MS001.
                        return Order.Substring(0, 6) + "WNG}";
                    }
                    // Each six-character prefix is a distinct code, so only one branch can match.
                    // "{M ASK" and "{M ALL" include the space after M.
                    if (Order.Substring(0, 6) == "{M ASK")
                    {
                        return M_ASK(Order);
                    }
                    else if (Order.Substring(0, 6) == "{M ALL")
                    {
                        return M_ALL(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG001")
                    {
                        return MG001(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG002")
                    {
                        return MG002(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG003")
                    {
                        return MG003(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG004")
                    {
                        return MG004(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG005")
                    {
                        return MG005(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG006")
                    {
                        return MG006(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG007")
                    {
                        return MG007(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG008")
                    {
                        return MG008(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG009")
                    {
                        return MG009(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG010")
                    {
                        return MG010(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG011")
                    {
                        return MG011(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG012")
                    {
                        return MG012(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG013")
                    {
                        return MG013(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG014")
                    {
                        return MG014(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG015")
                    {
                        return MG015(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG016")
                    {
                        return MG016(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG017")
                    {
                        return MG017(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG018")
                    {
                        return MG018(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG019")
                    {
                        return MG019(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG020")
                    {
                        return MG020(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MG021")
                    {
                        return MG021(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR001")
                    {
                        return MR001(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR002")
                    {
                        return MR002(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR003")
                    {
                        return MR003(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR004")
                    {
                        return MR004(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR005")
                    {
                        return MR005(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR006")
                    {
                        return MR006(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR007")
                    {
                        return MR007(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR008")
                    {
                        return MR008(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR009")
                    {
                        return MR009(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR010")
                    {
                        return MR010(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR011")
                    {
                        return MR011(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR012")
                    {
                        return MR012(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR013")
                    {
                        return MR013(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR014")
                    {
                        return MR014(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MR015")
                    {
                        return MR015(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT001")
                    {
                        return MT001(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT002")
                    {
                        return MT002(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT003")
                    {
                        return MT003(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT004")
                    {
                        return MT004(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT005")
                    {
                        return MT005(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT006")
                    {
                        return MT006(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT007")
                    {
                        return MT007(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT008")
                    {
                        return MT008(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT009")
                    {
                        return MT009(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT010")
                    {
                        return MT010(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT011")
                    {
                        return MT011(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT012")
                    {
                        return MT012(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT013")
                    {
                        return MT013(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT014")
                    {
                        return MT014(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT015")
                    {
                        return MT015(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MT016")
                    {
                        return MT016(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS001")
                    {
                        return MS001(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS002")
                    {
                        return MS002(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS003")
                    {
                        return MS003(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS004")
                    {
                        return MS004(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS005")
                    {
                        return MS005(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS006")
                    {
                        return MS006(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS007")
                    {
                        return MS007(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS008")
                    {
                        return MS008(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS009")
                    {
                        return MS009(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS010")
                    {
                        return MS010(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS011")
                    {
                        return MS011(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MS012")
                    {
                        return MS012(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME001")
                    {
                        return ME001(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME002")
                    {
                        return ME002(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME003")
                    {
                        return ME003(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME004")
                    {
                        return ME004(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME005")
                    {
                        return ME005(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME006")
                    {
                        return ME006(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME007")
                    {
                        return ME007(Order);
                    }
                    else if (Order.Substring(0, 6) == "{ME008")
                    {
                        return ME008(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MGA00")
                    {
                        return MGA00(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MRA00")
                    {
                        return MRA00(Order);
                    }
                    else if (Order.Substring(0, 6) == "{MTA00")
                    {
                        return MTA00(Order);
                    }
                    else if (Order.Substring(0, 4) == "{MSA")
                    {
                        return MSA00(Order);
                    }
                }
                // Any order of six or more characters that matched nothing above ends here with an
                // empty reply. That includes unknown codes and the six- or seven-character forms.
                return "";
            }
        }
    }
}
