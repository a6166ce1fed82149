/*
 * Evaluates an arithmetic expression held in a string by rewriting it with regular expressions
 * until one number is left. Each call first strips one leading and one trailing character, so the
 * caller passes the whole expression wrapped in parentheses, such as "(1+2*3)". It then replaces
 * function calls and innermost bracket groups, both through recursive calls, then folds *, / and
 * ^, and finally + and -, each from the left. Every intermediate result is written back formatted
 * to two decimals.
 */
using System;
using System.Text.RegularExpressions;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class RegularCalculator
    {
        public static string Calculate(string input)
        {
            // The removals rely on the wrapper being present; for example "(4)" becomes the
            // working text "4".
            input = input.Remove(0, 1);
            input = input.Remove(input.Length - 1, 1);

            //处理三角函数等问题  
            const string exExpression = "(?<M>(sin)|(cos)|(tan)|(exp)|(abs)|(sqrt)|(asin)|(acos)|(atan))" +
                                        @"(?<EX>\([^sctea\(\)]{1,}\))";

            // A function matches only when its argument is one bracket group with no nested
            // brackets and none of the letters s, c, t, e or a; matching ignores case. So
            // "sqrt(abs(4))" first rewrites "abs(4)" to "4.00", and "sqrt(4.00)" matches on the
            // next loop.
            var exRegex = new Regex(exExpression, RegexOptions.IgnoreCase);
            Match exMatch = exRegex.Match(input);

            while (exMatch.Success)
            {
                GroupCollection groupCollection = exMatch.Groups;
                // The argument still carries its brackets, e.g. "(16)"; the recursive call strips
                // and evaluates it before the function is applied.
                string argumentText = Calculate(groupCollection["EX"].Value);
                double argumentValue = Convert.ToDouble(argumentText);

                switch (groupCollection["M"].Value.ToLower())
                {
                    case "sin":
                        argumentValue = Math.Sin(argumentValue);
                        break;
                    case "cos":
                        argumentValue = Math.Cos(argumentValue);
                        break;
                    case "exp":
                        argumentValue = Math.Exp(argumentValue);
                        break;
                    case "tan":
                        argumentValue = Math.Tan(argumentValue);
                        break;
                    case "abs":
                        argumentValue = Math.Abs(argumentValue);
                        break;
                    case "sqrt":
                        argumentValue = Math.Sqrt(argumentValue);
                        break;
                    case "asin":
                        argumentValue = Math.Asin(argumentValue);
                        break;
                    case "acos":
                        argumentValue = Math.Acos(argumentValue);
                        break;
                    case "atan":
                        argumentValue = Math.Atan(argumentValue);
                        break;
                }

                //替换掉本次计算结果  
                input = input.Remove(exMatch.Index, exMatch.Length).Insert(exMatch.Index, string.Format("{0:f2}", argumentValue));
                //计算器下一个值  
                exMatch = exRegex.Match(input);
            }

            //先处理表达式里面的括号  
            var bracketsRegex = new Regex(@"\([^\(\)]*\)");
            // Each innermost group is evaluated recursively, and Replace swaps every identical
            // occurrence of it at once; for example "(1+1)*(1+1)" becomes "2.00*2.00" in one step.
            Match bracketsMatch = bracketsRegex.Match(input);

            while (bracketsMatch.Success)
            {
                input = input.Replace(bracketsMatch.Value, Calculate(bracketsMatch.Value));
                bracketsMatch = bracketsRegex.Match(input);
            }

            //处理*、/、^  
            const string multiplyDivideExpression = @"[\-]?([0-9]{1,}\.?[0-9]*)";
            // Numbers may carry a leading minus, so "2*-3" multiplies 2 by -3. In "1-2-3", the
            // first step gives "-1.00-3" and the second gives "-4.00".
            const string expressionLeft = "(?<NUM1>" + multiplyDivideExpression + ")";
            const string expressionRight = "(?<NUM2>" + multiplyDivideExpression + ")";
            const string multiplyDivideFormula = expressionLeft + @"(?<OP>[\*\/\^])" + expressionRight;
            const string additionSubtractionFormula = expressionLeft + @"(?<OP>[\+\-])" + expressionRight;

            //构造正则表达式  
            var multiR = new Regex(multiplyDivideFormula);
            var addSubR = new Regex(additionSubtractionFormula);

            // The ^ operator shares one level with * and /, all applied from the left, so "2*3^2"
            // gives "6.00^2" and then "36.00".
            Match multiDivideMatch = multiR.Match(input);

            while (multiDivideMatch.Success)
            {
                GroupCollection groupCollection = multiDivideMatch.Groups;
                var num1 = Convert.ToDouble(groupCollection["NUM1"].Value);
                var num2 = Convert.ToDouble(groupCollection["NUM2"].Value);

                switch (groupCollection["OP"].Value)
                {
                    case "*":
                        num1 *= num2;
                        break;
                    case "/":
                        if (num2 != 0)
                        {
                            num1 /= num2;
                        }
                        else
                        {
                            // Division by zero stops this call and returns the text "DivNumZero"
                            // instead of a number.
                            return "DivNumZero";
                        }
                        break;
                    case "^":
                        num1 = Math.Pow(num1, num2);
                        break;
                }
                input = input.Remove(multiDivideMatch.Index, multiDivideMatch.Length).Insert(multiDivideMatch.Index, string.Format("{0:f2}", num1));
                multiDivideMatch = multiR.Match(input);
            }

            //处理+、-  
            Match sumSubMatch = addSubR.Match(input);

            while (sumSubMatch.Success)
            {
                GroupCollection groupCollection = sumSubMatch.Groups;
                var num1 = Convert.ToDouble(groupCollection["NUM1"].Value);
                var num2 = Convert.ToDouble(groupCollection["NUM2"].Value);

                switch (groupCollection["OP"].Value)
                {
                    case "+":
                        num1 += num2;
                        break;
                    case "-":
                        num1 -= num2;
                        break;
                }
                input = input.Remove(sumSubMatch.Index, sumSubMatch.Length).Insert(sumSubMatch.Index, string.Format("{0:f2}", num1));
                sumSubMatch = addSubR.Match(input);
            }

            // A plain number with no operator comes back unchanged, so "(16)" returns "16", while
            // any computed result has two decimals.
            return input;
        }
    }

}
