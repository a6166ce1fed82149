/*
 * In-memory helpers that decide whether a field value s matches a user's search text v, one method
 * per field type. Most compare text case-insensitively as a substring, so v "ab" matches "xABy",
 * and most return false on empty search text. Several treat an empty value (empty string, null or
 * MinValue date, or int -1) as matching any piece of "n/a" the user types. The IP checks compare
 * addresses numerically through CommonUtils.IPConvertNum with an OperatorType, and TypeCheck
 * widens one device type to also cover another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    public static class SearchCheck
    {
        #region "通用搜索判断"

        public static bool StringCheck(string s, string v)
        {
            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(v))
            {
                return false;
            }
            // Both sides are lowered with the current culture; null or empty on either side is
            // never a match.
            return s.ToLower().Contains(v.ToLower());
        }

        public static bool NullStringCheck(string s, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }

            string vStr = v.ToLower();

            if (string.IsNullOrEmpty(s))
            {
                // An empty value matches only text that is a piece of "n/a", so typing just "n/"
                // already finds blank fields.
                if (vStr == "n" ||
                    vStr == "/" ||
                    vStr == "a" ||
                    vStr == "n/" ||
                    vStr == "/a" ||
                    vStr == "n/a")
                {
                    return true;
                }
            }
            else
            {
                // A non-empty value uses the ordinary substring rule, so "n/a" then matches only a
                // value containing that text.
                return StringCheck(s, v);
            }
            return false;
        }


        public static bool ListSTRCheck(List<string> s, string v)
        {
            if (s == null || s.Count == 0 || string.IsNullOrEmpty(v))
            {
                return false;
            }

            string v2 = v.ToLower();
            foreach (var item in s)
            {
                // Any single item containing v is enough to return true.
                if (item.ToLower().Contains(v2))
                {
                    return true;
                }
            }

            return false;
        }


        public static bool LongTimeCheck(long t, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }

            // t counts seconds from DateTime.MinValue; t = 90061 is one day, one hour, one minute
            // and one second past it. v is matched case-sensitively against that formatted text.
            DateTime dt = DateTime.MinValue.AddSeconds(t);

            return dt.ToString("yyyy-MM-dd HH:mm:ss").Contains(v);
        }

        public static bool StringExactCheck(string s, string v)
        {
            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(v))
            {
                return false;
            }
            // Whole-string equality, ignoring case, rather than substring.
            return s.ToLower() == v.ToLower();
        }

        /// <summary>
        /// 枚举类特殊判断：是否包含关键字
        /// </summary>
        /// <typeparam name="T">对应的枚举类型</typeparam>
        /// <param name="s">实体类的原始数据</param>
        /// <param name="v">搜索文本</param>
        /// <param name="matchEnumName">true:判断枚举类型的名称中是否包含关键字  false:实体类原始数据是否包含关键子</param>
        /// <returns></returns>
        public static bool EnumExactCheck<T>(int s, string v, bool matchEnumName)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }

            // With matchEnumName, v must equal the name of T's member for s, ignoring case: if
            // that member is named Ready, "READY" matches. Otherwise v must equal the number's
            // text exactly.
            if (matchEnumName)
            {
                return Enum.GetName(typeof(T), s).ToLower() == v.ToLower();
            }
            else
            {
                return s.ToString() == v;
            }
        }
        public static bool EnumCheck<T>(int s, string v, bool matchEnumName)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }

            if (matchEnumName)
            {
            // Same split as EnumExactCheck, but as a substring test.
            return Enum.GetName(typeof(T), s).ToLower().Contains(v.ToLower());
            }
            else
            {
                // Lowering v does not change digits, so this is a plain substring test on the
                // number's text.
                return s.ToString().Contains(v.ToLower());
            }
        }

        public static bool DateTimeCheck(DateTime? s, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                // Empty search text matches only a null date; a MinValue date has a value and
                // gives false.
                return s.HasValue ? false : true;
            }

            string v2 = v.ToLower();

            // Both null and DateTime.MinValue count as no date here.
            if (!s.HasValue || s.Value == DateTime.MinValue)
            {
                if (v2 == "n" ||
                    v2 == "/" ||
                    v2 == "a" ||
                    v2 == "n/" ||
                    v2 == "/a" ||
                    v2 == "n/a")
                {
                    return true;
                }
            }
            else
            {
                // Formatted to the minute, so text naming seconds never matches here, unlike
                // DateTimeCheck2; the comparison is case-sensitive.
                return s.Value.ToString("yyyy-MM-dd HH:mm").Contains(v);
            }
            return false;
        }

        public static bool DateTimeCheck2(DateTime? s, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return s.HasValue ? false : true;
            }

            //2015/2/15搜索时间增加“/a”
            string v2 = v.ToLower();

            if (!s.HasValue || s.Value == DateTime.MinValue)
            {
                if (v2 == "n" ||
                    v2 == "/" ||
                    v2 == "a" ||
                    v2 == "n/" ||
                    v2 == "/a" ||
                    v2 == "n/a")
                {
                    return true;
                }
            }
            else
            {
                // Same as DateTimeCheck except the formatted text includes seconds.
                return s.Value.ToString("yyyy-MM-dd HH:mm:ss").Contains(v);
            }
            return false;
        }

        public static bool DoubleCheck(double? s, string v)
        {
            if (string.IsNullOrEmpty(v) || !s.HasValue)
            {
                return false;
            }
            // The value's text follows the current culture, so a decimal separator in v must match
            // it; 2.5 reads "2.5" under a dot-separator culture.
            return s.ToString().Contains(v);
        }

        public static bool FloatCheck(float? s, string v)
        {
            if (string.IsNullOrEmpty(v) || !s.HasValue)
            {
                return false;
            }
            // Formatted the same way as DoubleCheck, so the same culture rule applies.
            return s.ToString().Contains(v);
        }

        public static bool IntCheck(int s, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }
            return s.ToString().Contains(v);
        }

        public static bool NullIntCheck(int s, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                // -1 marks a missing number: empty search text matches only -1, and -1 then
                // matches pieces of "n/a" instead of the text "-1".
                return s == -1;
            }

            string vStr = v.ToLower();

            if (s == -1)
            {
                if (vStr == "n" ||
                    vStr == "/" ||
                    vStr == "a" ||
                    vStr == "n/" ||
                    vStr == "/a" ||
                    vStr == "n/a")
                {
                    return true;
                }
            }
            else
            {
                return IntCheck(s, v);
            }
            return false;
        }

        public static bool BoolCheck(bool s, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }
            // bool text lowers to "true" or "false", so "e" matches both values.
            return s.ToString().ToLower().Contains(v.ToLower());
        }
        #endregion

        /// <summary>
        /// 2015/3/18 IP搜索逻辑修改
        /// </summary>
        /// <param name="s"></param>
        /// <param name="opera"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static bool IPCheck(string s, OperatorType opera, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }

            // Both addresses go through CommonUtils.IPConvertNum with false, so the ordering
            // follows the numbers it returns.
            uint sip = CommonUtils.IPConvertNum(s, false);
            uint vip = CommonUtils.IPConvertNum(v, false);

            return IPCheck1(sip, opera, vip);
        }

        public static bool IPCheck(string s, OperatorType opera1, string v1, OperatorType opera2, string v2)
        {
            // There is no empty-text check here; both bounds must hold, so GreaterThanOrEqual v1
            // with LessThanOrEqual v2 selects a closed range.
            uint sip = CommonUtils.IPConvertNum(s, false);
            uint vip1 = CommonUtils.IPConvertNum(v1, false);
            uint vip2 = CommonUtils.IPConvertNum(v2, false);

            return IPCheck1(sip, opera1, vip1) && IPCheck1(sip, opera2, vip2);
        }

        private static bool IPCheck1(uint sip, OperatorType opera, uint vip)
        {
            // Only five operators are handled; NotEqual or any other value yields false, never a
            // match.
            if (opera == OperatorType.GreaterThan)
            {
                return sip > vip;
            }
            else if (opera == OperatorType.GreaterThanOrEqual)
            {
                return sip >= vip;
            }
            else if (opera == OperatorType.Equal)
            {
                return sip == vip;
            }
            else if (opera == OperatorType.LessThan)
            {
                return sip < vip;
            }
            else if (opera == OperatorType.LessThanOrEqual)
            {
                return sip <= vip;
            }
            return false;
        }


        /// <summary>
        /// 2015年3月19日14:08:05 v中的Wireless要与 "Unified Switch"一起搜索
        /// </summary>
        /// <param name="s"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static bool TypeCheck(string s, string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return false;
            }
            // Searching "Wireless Controller" also matches "Unified Switch"; every other value
            // must match exactly, case included.
            if (v == "Wireless Controller")
            {
                return s == "Unified Switch" || s == "Wireless Controller";
            }
            else
            {
                return s == v;
            }
        }
    }
}
