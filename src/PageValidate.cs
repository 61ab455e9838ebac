/*
 * Checks text against patterns anchored at both ends. IsNumber accepts only the digits 0 to 9, so
 * "24" passes and "-1" and "" fail. IsDecimal needs digits on both sides of a single dot, so "1.0"
 * passes and "1." and "1" fail.
 */
namespace School
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// 输入校验
    /// </summary>
    public class PageValidate
    {
        /// <summary>
        /// 是否整数(只含数字)
        /// </summary>
        public static bool IsNumber(string inputData)
        {
            return Regex.IsMatch(inputData, "^[0-9]+$");
        }

        /// <summary>
        /// 是否带小数点的数，例如 1.0
        /// </summary>
        public static bool IsDecimal(string inputData)
        {
            return Regex.IsMatch(inputData, @"^[0-9]+\.[0-9]+$");
        }
    }
}
