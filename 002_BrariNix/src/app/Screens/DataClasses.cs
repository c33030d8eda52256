/*
 * Holds one alarm's settings and turns its condition text to and from a comparator and a
 * threshold. AlarmData keeps lighting, colour and timing fields, and delegates its expression to a
 * nested ExpressionParser. Assigning the expression string replaces that parser. Reading it
 * rebuilds the text from the selected node's pidKey, the current comparator and the stored value.
 */
using System;
using System.Collections.Generic;

namespace BrariNix
{
    public class AlarmData
    {
        public byte index = 0xFF;
        public byte[] address;
        public byte enabled = 1;
        public byte priority = 0;
        public byte lightingmode = LIGHTING_MODE.NORMAL;
        public byte brightness1 = 100;
        public uint color1 = 0xffffff;
        public byte brightness2 = 100;
        public uint color2 = 0xffffff;
        public byte color1duration = 5;
        public byte color2duration = 5;
        public ExpressionParser expressionParser;
        /// <summary>
        /// Reading depends on DataController.SelectedNode being set, because the pid part of the
        /// text comes from the selected node and not from the alarm's own address.
        /// </summary>
        public string expression
        {
            get
            {
                return expressionParser.Expression();
            }
            set
            {
                expressionParser = new ExpressionParser(value);
            }
        }

        /// <summary>
        /// Uses Value(), so any valueOffset is included. For example, lighting mode FLASHING with
        /// "&gt;" and a value of 20 gives "Flashing &gt; 20".
        /// </summary>
        public string Description()
        {
            return str_lightingmode + " " + expressionParser.Description();
        }

        public string str_lightingmode
        {
            get
            {
                switch (lightingmode)
                {
                    case LIGHTING_MODE.NORMAL:
                        return "Solid";
                    case LIGHTING_MODE.FLASHING:
                        return "Flashing";
                    default:
                        return "Unknown Lighting Mode";
                }
            }
        }

        /// <summary>
        /// Assigning "" finds no comparator, so every new alarm starts with a parser at comparator
        /// index 0 ("&gt;") and value 50.
        /// </summary>
        public AlarmData()
        {
            expression = "";
        }

        /// <summary>
        /// expvalue is stored with valueOffset already subtracted, and Value() adds the offset
        /// back, so callers always see the offset-adjusted number.
        /// </summary>
        public class ExpressionParser
        {
            public double valueOffset = 0;
            double expvalue = 50;
            int compIndex;
            /// <summary>
            /// Every part of this pattern is optional, so it can match an empty string. When that
            /// happens, SetValue's TryParse fails and the value becomes 0.
            /// </summary>
            public static System.Text.RegularExpressions.Regex digitRegx = new System.Text.RegularExpressions.Regex(@"-?\d*\.?\d*");
            static System.Text.RegularExpressions.Regex compRegx = new System.Text.RegularExpressions.Regex(@"(\<\=|\>\=|\<|\>)"); //need to check <= and >= first because of terminating < and >
            static List<string> comparitors = new List<string> { ">", "<", ">=", "<=" };

            /// <summary>
            /// Example: "pid(12)&gt;=30.5" matches "&gt;=", which gives compIndex 2. The text after
            /// it, "30.5", is parsed and stored as 30.5, because valueOffset is still 0 here.
            /// Without a comparator the defaults stay in place.
            /// </summary>
            public ExpressionParser(string expression)
            {
                var compMatch = compRegx.Match(expression);
                if(compMatch.Success)
                {
                    compIndex = comparitors.IndexOf(compMatch.Value);
                    string starting_at_value = expression.Substring(compMatch.Index + compMatch.Length);
                    var digitMatch = digitRegx.Match(starting_at_value);
                    if(digitMatch.Success)
                    {
                        SetValue(digitMatch.Value);
                    }
                }
            }

            public string CurrentComparitor()
            {
                return comparitors[compIndex];
            }

            /// <summary>
            /// Steps through "&gt;", "&lt;", "&gt;=", "&lt;=" and wraps from the last back to the
            /// first.
            /// </summary>
            public string NextComparitor()
            {
                compIndex = compIndex + 1;
                compIndex = compIndex >= comparitors.Count ? 0 : compIndex;
                return comparitors[compIndex];
            }

            public double Value()
            {
                return expvalue + valueOffset;
            }

            /// <summary>
            /// If the text can't be parsed, 0 is used. With valueOffset -14.695, SetValue("20")
            /// stores 34.695, so Value() still returns 20.
            /// </summary>
            public void SetValue(string value)
            {
                if(!double.TryParse(value, out expvalue))
                {
                    expvalue = 0;
                }
                expvalue -= valueOffset;
            }

            public void SetValue(double value)
            {
                expvalue = value -  valueOffset;
            }
            /// <summary>
            /// Writes the raw expvalue without valueOffset, so the saved text does not change when
            /// an offset is applied for display.
            /// </summary>
            public string Expression()
            {
                return "pid(" + DataController.SelectedNode.pidKey + ")" + CurrentComparitor() + expvalue;
            }

            public string Description()
            {
                return CurrentComparitor() + " " + Value();
            }
        }

    }
}
