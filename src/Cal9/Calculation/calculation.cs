/*
 * Implements a calculator's number handling and its key-driven state machine. Curr_class holds one
 * number in three forms (value, working copy for rounding, display text) and converts between
 * them. The conversions truncate to a display width, round to a fixed number of decimals or shift
 * two digits, all driven by the static calculate.constants. calculate keeps several such slots and
 * routes each key name through action: operand keys build Curr, operator keys fold Curr into Rest
 * via take, equal yields the result, and special or percent keys change Curr in place. Because
 * constants is static, every instance shares one set of settings, and each new calculate resets
 * it.
 */
using System;
using System.Windows.Forms;

namespace calculation
{
    /// <summary>
    /// A mutable number slot. calculate assigns these by reference, so two fields can point at the
    /// same object and a change through one shows in the other.
    /// </summary>
    public class Curr_class
    {
        // definition of variable
        public double real_val = 0.0d; // the real value of number
        /// <summary>
        /// Working copy that the rounding in to_cal and act_const bumps before it is formatted or
        /// written back.
        /// </summary>
        public double cal_val = 0.0d;  // the value for calculation
        public string disp_val = ""; // the displayed value

        /// <summary>
        /// After this the slot reads as zero with text that has no point, which action treats as a
        /// fresh number on the next digit.
        /// </summary>
        public void clear() 
        {
            real_val = 0.0d;
            cal_val = 0.0d;
            disp_val = "";
        }
        /// <summary>
        /// Copies the value into cal_val and formats it with no trailing zeros and at most twenty
        /// fractional digits, so 2.50 shows as "2.5" and 3 as "3".
        /// </summary>
        public void setdisp_fr_real()
        {
            cal_val = real_val;
            disp_val = real_val.ToString("0.####################");
        }
        /// <summary>
        /// When a fixed decimal count is set (decimal_pnt not 99), pads the text with a point and
        /// zeros up to that count, stopping once the text reaches max_num characters. With
        /// decimal_pnt 2: 2.5 gives "2.5", i is 1, one zero is added, "2.50"; 3 gives "3", then
        /// "3." and two zeros, "3.00".
        /// </summary>
        public void setdisp_fr_cal()
        {
            disp_val = Convert.ToString(cal_val);
            int j, i;
            // i counts the digits already after the point, so padding adds only the missing ones.
            int k = disp_val.IndexOf(".", 0);
            if (k != -1)
                i = disp_val.Length - k - 1;
            else
                i = 0;
            if (calculate.constants.decimal_pnt != 99)
            {
                if (k == -1)
                    disp_val = disp_val + ".";
                for (j = i; j < calculate.constants.decimal_pnt; j++)
                {
                    if (disp_val.Length == calculate.constants.max_num)
                        return;
                    disp_val = disp_val + "0";
                };
            };
        }
        /// <summary>
        /// Parses disp_val into both numeric fields. Text that does not parse, such as one holding
        /// a second decimal point, lands in the catch and resets the slot to 0 with display "0".
        /// </summary>
        public void setreal_fr_disp()
        {
            try
            {
                real_val = Convert.ToDouble(disp_val);
                cal_val = Convert.ToDouble(disp_val);
            }
            catch
            {
                real_val = 0.0d;
                cal_val = 0.0d;
                disp_val = "0";
            }
        }
        /// <summary>
        /// Trims the value to the display width. Text without a point keeps its first max_num
        /// characters; text with a point keeps max_num + 1, so the point does not cost a digit. The
        /// trimmed text is parsed back so the value matches what is shown: with max_num 12, 1/3
        /// becomes 0.33333333333. Exceptions are swallowed, leaving whatever state was reached.
        /// </summary>
        public void rearrange()
        {
            try
            {
                setdisp_fr_real();
                int k = disp_val.IndexOf(".", 0);
                if ((k == -1) && (disp_val.Length > calculate.constants.max_num))
                    disp_val = disp_val.Substring(0, calculate.constants.max_num);
                else if ((k != -1) && (disp_val.Length >= calculate.constants.max_num))
                    disp_val = disp_val.Substring(0, calculate.constants.max_num + 1);
                setreal_fr_disp();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rounds real_val to decimal_pnt places, but only when its text has a point, a fixed count
        /// is set, add_2_pnt is off and there are surplus fractional digits. The rounding rule may
        /// bump cal_val by one unit in the last kept place; the text is then cut after decimal_pnt
        /// digits, parsed back, padded by setdisp_fr_cal and copied into real_val. Padding reads
        /// calculate.constants, not these parameters.
        /// </summary>
        public void to_cal(int max_num, bool add_2_pnt, int decimal_pnt, enum_round_type round_type)
        {
            cal_val = real_val;
            string tmp_str = cal_val.ToString();
            int i = tmp_str.IndexOf(".", 0);
            string add = "";
            if (i != -1)
                if (decimal_pnt != 99)
                    if (!add_2_pnt)
                    {
                        if (i + decimal_pnt + 1 < tmp_str.Length)
                        {
                            // With decimal_pnt 2: under five_four, 2.346 sees '6' at the first
                            // dropped place, becomes 2.356 and is cut to "2.35". Under up, 2.341
                            // also becomes "2.35". Under down or no, it is simply cut to "2.34".
                            switch (round_type)
                            {
                                case enum_round_type.no:
                                    break;
                                case enum_round_type.up:
                                    // up bumps when any nonzero digit lies past the kept places;
                                    // trailing zeros alone do not count.
                                    if (tmp_str.Substring(i + decimal_pnt + 1).Trim('0') != "")
                                    {
                                        add = "add up";
                                        cal_val = add_up(cal_val, decimal_pnt);
                                    }
                                    break;
                                case enum_round_type.five_four:
                                    // five_four looks only at the first dropped digit, comparing
                                    // characters, so '5' through '9' bump.
                                    if (tmp_str[i + decimal_pnt + 1] >= Convert.ToChar("5"))
                                    {
                                        add = "add five_four";
                                        cal_val = add_up(cal_val, decimal_pnt);
                                    }
                                    break;
                                case enum_round_type.down:
                                    break;
                            };

                            // The text is rebuilt from the bumped value before cutting, because
                            // the bump can carry into earlier digits: 2.996 with two places under
                            // five_four becomes 3.006 and is cut to "3.00".
                            tmp_str = cal_val.ToString();
                            tmp_str = tmp_str.Substring(0, i + decimal_pnt + 1);
                        };
                    }
            cal_val = Convert.ToDouble(tmp_str);
            setdisp_fr_cal();
            real_val = cal_val;
        }
        /// <summary>
        /// Adds one unit in the decimal_pnt-th place to the magnitude and then restores the sign,
        /// so negatives move away from zero: -2.346 with two places becomes -2.356. Only 0, 1, 2
        /// and 4 places add anything; any other count returns the value unchanged.
        /// </summary>
        private double add_up(double cal_val, int decimal_pnt)
        {
            double tmp_double = Math.Abs(cal_val);
            switch (decimal_pnt)
            {
                case 0:
                    tmp_double = tmp_double + 1;
                    break;
                case 1:
                    tmp_double = tmp_double + 0.1;
                    break;
                case 2:
                    tmp_double = tmp_double + 0.01;
                    break;
                case 4:
                    tmp_double = tmp_double + 0.0001;
                    break;
            };
            return (cal_val < 0) ? -tmp_double : tmp_double;
        }
        /// <summary>
        /// Same formatting as setdisp_fr_real, but only disp_val is written; setdisp applies the
        /// decimal rules afterwards.
        /// </summary>
        private void disp_from(double tmp_val)
        {
            disp_val = tmp_val.ToString("0.####################");
        }
        /// <summary>
        /// Cuts tmp_str to the display width by the same rule as rearrange. Whether the point earns
        /// an extra character is decided by looking for a point in disp_val, not in tmp_str. Errors
        /// are swallowed.
        /// </summary>
        public void cutlength(ref string tmp_str)
        {
            try
            {
                int k = disp_val.IndexOf(".", 0);
                if ((k == -1) && (tmp_str.Length > calculate.constants.max_num))
                    tmp_str = tmp_str.Substring(0, calculate.constants.max_num);
                else if ((k != -1) && (tmp_str.Length >= calculate.constants.max_num))
                    tmp_str = tmp_str.Substring(0, calculate.constants.max_num + 1);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads a point-free digit string as hundredths: "1234" becomes "12.34", "12" becomes
        /// "0.12", "5" becomes "0.05" and "" becomes "0.00". A leading minus is removed first and
        /// put back unless the result is "0.00", so "-7" gives "-0.07". Text that already has a
        /// point is left alone.
        /// </summary>
        public void shift2digit(ref string tmp_str)
        {
            int k = tmp_str.IndexOf("-", 0);
            int k2 = tmp_str.IndexOf(".", 0);
            if (k2 != -1)
                return;
            if (k != -1)
                tmp_str = tmp_str.Substring(1, tmp_str.Length - 1);
            if (tmp_str.Length <= 2)
                tmp_str = "0.00".Substring(0, 4 - tmp_str.Length) + tmp_str;
            else
                tmp_str = tmp_str.Substring(0, tmp_str.Length - 2) + "." + tmp_str.Substring(tmp_str.Length - 2, 2);
            if ((k != -1) && (tmp_str != "0.00"))
                tmp_str = "-" + tmp_str;
        }
        /// <summary>
        /// Applies the settings in calculate.constants to display text. With a point, a fixed count
        /// and add_2_pnt off, surplus digits are rounded as in to_cal and cut; otherwise the text
        /// is zero-padded to the count. Without a point and add_2_pnt off, a point and zeros are
        /// added ("3" with two places gives "3.00"). Without a point and add_2_pnt on, the digits
        /// are shifted through shift2digit. Text with a point and add_2_pnt on is unchanged.
        /// </summary>
        public void act_const(ref string tmp_str)
        {
            int k = tmp_str.IndexOf(".", 0);
            int k1 = tmp_str.IndexOf("-", 0);
            if (k != -1)
            {
                if (calculate.constants.decimal_pnt != 99)
                    if (!calculate.constants.add_2_pnt)
                    {
                        if (k + calculate.constants.decimal_pnt + 1 < tmp_str.Length)
                        {
                            switch (calculate.constants.round_type)
                            {
                                case enum_round_type.no:
                                    break;
                                case enum_round_type.up:
                                    if (tmp_str.Substring(k + calculate.constants.decimal_pnt + 1).Trim('0') != "")
                                        cal_val = add_up(cal_val, calculate.constants.decimal_pnt);
                                    break;
                                case enum_round_type.five_four:
                                    if (tmp_str[k + calculate.constants.decimal_pnt + 1] >= Convert.ToChar("5"))
                                        cal_val = add_up(cal_val, calculate.constants.decimal_pnt);
                                    break;
                                case enum_round_type.down:
                                    break;
                            };
                            // Re-formats from cal_val rather than tmp_str, so the cut reflects the
                            // bumped number; setdisp loads cal_val with the same number tmp_str
                            // was formatted from.
                            tmp_str = cal_val.ToString("0.####################");
                            tmp_str = tmp_str.Substring(0, k + calculate.constants.decimal_pnt + 1);
                        }
                        else
                        {
                            int i;
                            // k is never -1 in this branch, so i counts the fractional digits of
                            // disp_val and padding adds only the missing zeros.
                            if (k != -1)
                                i = disp_val.Length - k - 1;
                            else
                                i = 0;
                            if (calculate.constants.decimal_pnt != 99)
                            {
                                if (k == -1)
                                    tmp_str = tmp_str + ".";
                                for (int j = i; j < calculate.constants.decimal_pnt; j++)
                                {
                                    if (tmp_str.Length == calculate.constants.max_num)
                                        break;
                                    tmp_str = tmp_str + "0";
                                };
                            };
                        };
                    }
            }

            else if (!calculate.constants.add_2_pnt)
            {
                int i;
                // k is always -1 in this branch, so i is 0 and padding starts from a bare point.
                if (k != -1)
                    i = disp_val.Length - k - 1;
                else
                    i = 0;
                if (calculate.constants.decimal_pnt != 99)
                {
                    if (k == -1)
                        tmp_str = tmp_str + ".";
                    for (int j = i; j < calculate.constants.decimal_pnt; j++)
                    {
                        if (tmp_str.Length == calculate.constants.max_num)
                            break;
                        tmp_str = tmp_str + "0";
                    };
                };
            }
            else
                shift2digit(ref tmp_str);
        }
        /// <summary>
        /// Rebuilds the display from real_val when from is "real", otherwise from cal_val, copying
        /// that number into the other field first so act_const rounds the right value. act_const
        /// and then cutlength shape the text. With add_2_pnt on, real_val is divided by 100 to
        /// match the shifted text: 1234 shows as "12.34" and real_val becomes 12.34, while cal_val
        /// keeps 1234.
        /// </summary>
        public void setdisp(string from)
        {
            double tmp_val = 0.0d;
            string tmp_str = "";
            if (from == "real")
            {
                tmp_val = real_val;
                cal_val = tmp_val;
            }
            else
            {
                tmp_val = cal_val;
                real_val = tmp_val;
            }
            disp_from(tmp_val);
            tmp_str = disp_val;
            act_const(ref tmp_str);
            cutlength(ref tmp_str);
            disp_val = tmp_str;
            real_val = tmp_val;
            if (calculate.constants.add_2_pnt)
                real_val = real_val / 100.0d;
            cal_val = tmp_val;
        }
    }

    /// <summary>
    /// Curr is the number being typed, Prev the left operand, Rest the running result, and Disp the
    /// slot whose text backspace reads.
    /// </summary>
    public class calculate
    {
        public Curr_class Curr = new Curr_class();
        public Curr_class Prev = new Curr_class();
        public Curr_class Rest = new Curr_class();
        public Curr_class Mem = new Curr_class();
        public Curr_class Disp = new Curr_class();

        /// <summary>
        /// decimal_pnt is the fixed count of fractional digits, with 99 meaning none; add_2_pnt
        /// turns on the two-digit shift; max_num is the display width in characters.
        /// </summary>
        public struct constants_st
        {
            public int decimal_pnt;
            public bool add_2_pnt;
            public enum_round_type round_type;
            public int max_num;
        };

        /// <summary>
        /// Static, so one set of settings is shared by every calculate and read directly by every
        /// Curr_class.
        /// </summary>
        public static constants_st constants = new constants_st();
        // definition of variable

        public string oper = "none";
        public string key = "";
        /// <summary>
        /// action sets this after every key, and is_chg_oper compares the next key against it.
        /// </summary>
        public string key_last = "";
        public bool redraw_disp_panel = true;
        /// <summary>
        /// "00" and "." count as operands and are typed like digits.
        /// </summary>
        public string[] string_operand = new string[]{"1","2","3","4","5","6","7","8","9","0"
                                                                             ,"00", "."};
        public string[] string_oper = new string[]{"none","plus","minus","multiply","divide","equal"		     
										        ,"sqrt","div1x","backsp","power2",
										        "percent"};
        public class history
        {
            private Curr_Mem_oper_st[] member = new Curr_Mem_oper_st[100];
        }
        /// <summary>
        /// Each construction overwrites the shared constants with the defaults: width 12, no shift,
        /// no fixed decimals, five_four rounding.
        /// </summary>
        public calculate()
        {
            constants.max_num = 12;
            constants.add_2_pnt = false;
            constants.decimal_pnt = 99;
            constants.round_type = enum_round_type.five_four;
        }
        /// <summary>
        /// Exact, case-sensitive match against string_operand.
        /// </summary>
        public bool is_operand(string key)
        {
            bool result = false;
            foreach (string tmp_key in string_operand)
                if (tmp_key.Equals(key))
                {
                    result = true;
                    break;
                };
            return result;
        }
        public bool is_oper_normal(string key)
        {
            bool result = false;
            switch (key)
            {
                case "plus":
                case "minus":
                case "multiply":
                case "divide":
                    result = true;
                    break;
            };
            return result;
        }
        public bool is_oper_equal(string key)
        {
            bool result = false;
            if (key.Equals("equal"))
                result = true;
            return result;
        }
        public bool is_oper_special(string key)
        {
            bool result = false;
            switch (key)
            {
                case "sqrt":
                case "div1x":
                case "backsp":
                case "invert":
                case "power2":
                    result = true;
                    break;
            };
            return result;
        }
        public bool is_oper_percent(string key)
        {
            bool result = false;
            if (key.Equals("percent"))
                result = true;
            return result;
        }

        /// <summary>
        /// True when the operator changes without a new number in between: key differs from
        /// key_last, and key_last was a normal operator or equal (for example plus then minus). A
        /// normal operator right after backsp also counts. Then action only replaces the pending
        /// operator, and after equal it continues from Rest. After a digit, as in "5" then plus, it
        /// is false.
        /// </summary>
        public bool is_chg_oper(string key, string key_last)
        {
            bool result = false;
            if (!key.Equals(key_last))
                if (is_oper_normal(key_last) || (key_last == "equal"))
                    result = true;
            if (is_oper_normal(key) && (key_last == "backsp"))
                result = true;
            return result;
        }
        /// <summary>
        /// Handles one key name, updating the slots and operator passed by reference so the
        /// caller's fields keep the result. Keys that match no branch only update key_last.
        /// </summary>
        public void action(string key, ref Curr_class Curr, ref Curr_class Prev, ref string oper, ref string key_last, ref Curr_class Rest)
        {
            string tmp_str;
            tmp_str = "Before =========>\nCurr.real_val = " + Curr.real_val +
                "\nPrev.real_val = " + Prev.real_val +
                "\nRest.real_val = " + Rest.real_val +
                "\nCurr.disp_val = " + Curr.disp_val +
                "\nkey = " + key +
                "\noper = " + oper;
            if (is_operand(key))
                if ((Curr.real_val == 0) && (Curr.disp_val.IndexOf(".", 0) == -1))
                    reset_value(ref Curr, key);
                else
                    append_value(ref Curr, key);
            else if (is_oper_normal(key))
                if (oper.Equals("none"))
                {
                    Prev.real_val = Curr.real_val;
                    Rest.real_val = Prev.real_val;
                    Curr.real_val = 0;
                    Curr.setdisp_fr_real();
                    oper = key;
                }
                else if (!is_chg_oper(key, key_last))
                {
                    // Chained operator: computes the pending operation (2 + 3 then plus gives Rest
                    // 5) and trims it to the width. Prev is then pointed at the same object as
                    // Rest.
                    Prev = Rest;
                    Rest = take(Curr, Prev, oper);
                    Rest.rearrange();
                    oper = key;
                    Curr.real_val = 0;
                    Curr.setdisp_fr_real();
                    Prev = Rest;
                }
                else
                {
                    // Operator changed: keep the result, clear Curr and only swap the operator.
                    Prev = Rest;
                    Curr.real_val = 0;
                    Curr.setdisp_fr_real();
                    oper = key;
                }
            else if (is_oper_equal(key))
            {
                // Equal after a number computes Prev oper Curr and also writes the result into
                // Prev, so repeated equal reapplies the last operand: 2 + 3 = gives 5, another =
                // gives 8. Equal right after an operator shows the left operand instead. This
                // branch and percent read the oper field, not the oper parameter.
                if (!is_oper_normal(key_last))
                {
                    Rest = take(Curr, Prev, this.oper);
                    Prev.real_val = Rest.real_val;
                    Rest.setdisp("real");
                }
                else
                {
                    Rest.real_val = Prev.real_val;
                    Rest.setdisp("real");
                };
            }
            else if (is_oper_special(key))
                Curr = special_act(Curr, key);
            else if (is_oper_percent(key))
                if (is_oper_normal(this.oper))
                {
                    Curr = percent_act(Curr, key);
                    Curr.setdisp_fr_real();
                    Rest = take(Curr, Prev, this.oper);
                    Rest.rearrange();
                };
            key_last = key;
            tmp_str += "\n\n=========> After\nCurr.real_val = " + Curr.real_val +
            "\nPrev.real_val = " + Prev.real_val +
            "\nRest.real_val = " + Rest.real_val +
            "\nCurr.disp_val = " + Curr.disp_val +
            "\nkey = " + key +
            "\noper = " + oper;
        }
        /// <summary>
        /// Returns a new slot holding Prev oper Curr; an unknown operator leaves it 0. Double
        /// division by zero does not throw; it yields infinity or NaN.
        /// </summary>
        public Curr_class take(Curr_class Curr, Curr_class Prev, string oper)
        {
            Curr_class result = new Curr_class();
            try
            {
                switch (oper)
                {
                    case "plus":
                        result.real_val = Prev.real_val + Curr.real_val;
                        break;
                    case "minus":
                        result.real_val = Prev.real_val - Curr.real_val;
                        break;
                    case "multiply":
                        result.real_val = Prev.real_val * Curr.real_val;
                        break;
                    case "divide":
                        result.real_val = Prev.real_val / Curr.real_val;
                        break;
                    case "none":
                        result.real_val = Curr.real_val;
                        break;
                }
                ;
            }
            catch
            {
                MessageBox.Show("catch");
            }

            return result;
        }
        private void reset_value(ref Curr_class Curr, string key)
        {
            try
            {
                // "00" as a first key would be a leading zero and "." needs a leading 0, so both
                // are mapped before parsing.
                if (key.Equals("00"))
                    key = "0";
                if (key.Equals("."))
                    key = "0.";
                Curr.disp_val = key;
                Curr.setreal_fr_disp();
            }
            catch
            {
            }
        }
        private void append_value(ref Curr_class Curr, string key)
        {
            try
            {
                // Appends while the text is shorter than max_num, or exactly max_num when it holds
                // a point, since the point takes no digit place.
                if ((Curr.disp_val.Length < constants.max_num) ||
                    ((Curr.disp_val.Length == constants.max_num)
                    && (Curr.disp_val.IndexOf(".", 0) != -1)))
                {
                    Curr.disp_val = Curr.disp_val + key;
                    Curr.setreal_fr_disp();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// result is the same object as Curr, so Curr is changed in place. sqrt, div1x, invert and
        /// power2 each compute, format, trim to width and parse back.
        /// </summary>
        private Curr_class special_act(Curr_class Curr, string key)
        {
            Curr_class result = Curr;
            string tmp_str = "";
            try
            {
                switch (key)
                {
                    case "sqrt":
                        result.real_val = Math.Sqrt(Curr.real_val);
                        result.setdisp_fr_real();
                        result.cutlength(ref result.disp_val);
                        result.setreal_fr_disp();
                        break;
                    case "div1x":
                        result.real_val = 1 / Curr.real_val;
                        result.setdisp_fr_real();
                        result.cutlength(ref result.disp_val);
                        result.setreal_fr_disp();
                        break;
                    case "backsp":
                        // backsp works on Disp's text, not Curr's: it drops the last character, or
                        // leaves "0" when one is left, and writes the result into both Curr and
                        // Rest. Empty text makes Substring throw; the catch swallows it and Curr
                        // is left as it was.
                        Disp.disp_val = Disp.disp_val;
                        tmp_str = Disp.disp_val;
                        if (tmp_str.Length == 1)
                            tmp_str = "0";
                        else
                            tmp_str = tmp_str.Substring(0, tmp_str.Length - 1);
                        result.real_val = Convert.ToDouble(tmp_str);
                        result.disp_val = tmp_str;

                        Rest.real_val = result.real_val;
                        Rest.disp_val = result.disp_val;
                        break;
                    case "invert":
                        result.real_val = -Curr.real_val;
                        result.setdisp_fr_real();
                        result.cutlength(ref result.disp_val);
                        result.setreal_fr_disp();
                        break;
                    case "power2":
                        result.real_val = Math.Pow(Curr.real_val, 2);
                        result.setdisp_fr_real();
                        result.cutlength(ref result.disp_val);
                        result.setreal_fr_disp();
                        break;
                }
                ;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Divides by 100 in place, changing the caller's slot.
        /// </summary>
        private Curr_class percent_act(Curr_class Curr, string key)
        {
            Curr_class result = Curr;
            result.real_val = Curr.real_val / 100;
            return result;
        }
        /// <summary>
        /// Choosing a fixed decimal count also switches the two-digit shift off; setting add_2_pnt
        /// does not reset decimal_pnt.
        /// </summary>
        public void set_const_decimal_pnt(int decimal_pnt)
        {
            constants.decimal_pnt = decimal_pnt;
            set_const_add_2_pnt(false);
        }
        public void set_const_add_2_pnt(bool add_2_pnt)
        {
            constants.add_2_pnt = add_2_pnt;
        }
        public void set_const_round_type(enum_round_type round_type)
        {
            constants.round_type = round_type;
        }

    }
}
