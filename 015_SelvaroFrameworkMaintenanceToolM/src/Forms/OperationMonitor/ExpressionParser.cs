/*
 * Builds a tree of condition objects from a text expression. Parse lowercases and reverses the
 * text and restores the direction of two-character comparisons, then converts it to postfix with
 * PostfixNotationConverter.Convert2. It walks the result with a stack: characters are pushed, "~"
 * separates tokens, and each operator character pops its operands and pushes a new condition node
 * of the matching generic type. Leaf tokens become values through the caller's strToValue
 * delegate, and syntax failures surface as an Exception with one shared message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 変換式
    /// </summary>
    public static class ExpressionParser<Tbase, Tplus, Tminus, Tmultiply, Tdivide>
        where Tbase : class
        where Tplus : Tbase, ICondition<Tbase>, new()
        where Tminus : Tbase, ICondition<Tbase>, new()
        where Tmultiply : Tbase, ICondition<Tbase>, new()
        where Tdivide : Tbase, ICondition<Tbase>, new()
    {
        /// <summary>
        /// ParseWorkCondition
        /// </summary>
        /// <param name="strToValue"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Tbase Parse(Func<string, Tbase> strToValue, string t)
        {
            // A null expression is treated as empty text.
            string tt = (t ?? "").ToLower();

            //左辺と右辺を逆にして不等号も煽りでいいように修正
            tt = new String(tt.Reverse().ToArray());
            // After reversal an original ">=" reads "=>" and "<=" reads "=<". These three
            // replacements, using "=>" as a temporary for any ">=", turn "a>=b" into "b<=a" and
            // "a<=b" into "b>=a", keeping the meaning with the sides swapped.
            tt = tt.Replace(">=", "=>");
            tt = tt.Replace("=<", ">=");
            tt = tt.Replace("=>", "<=");
            
            string lowcase = "";
            try
            {
                // Any failure of the conversion is rethrown with the generic message, dropping the
                // original exception.
                lowcase = PostfixNotationConverter.Convert2(tt, true, true).Trim();
            }
            catch
            {
                throw new Exception("条件式が誤っています。");
            }
            var arg = new Stack<object>();
            foreach (var c in lowcase.Select(xx => xx.ToString()))
            {
                #region Tokenize
                // "&", "|", "-" and "/" are binary and map to Tmultiply, Tplus, Tminus and
                // Tdivide; "#" is unary and makes a Tminus with one value. Every other character,
                // "~" included, is pushed as a one-character string.
                switch (c)
                {
                    case "&":
                    case "|":
                    case "-":
                    case "/":
                        ICondition<Tbase> item = null;
                        try
                        {
                            switch (c)
                            {
                                case "&":
                                    item = new Tmultiply();
                                    break;
                                case "|":
                                    item = new Tplus();
                                    break;
                                case "-":
                                    item = new Tminus();
                                    break;
                                case "/":
                                    item = new Tdivide();
                                    break;
                            }
                            var first = PopArg(arg);
                            var second = PopArg(arg);
                            // Values receives the operand popped first, the one nearest the
                            // operator, then the other, each converted by First.
                            item.Values.Add(First(first, strToValue));
                            item.Values.Add(First(second, strToValue));
                            arg.Push(item);
                        }
                        catch
                        {
                            throw new Exception("条件式が誤っています。");
                        }

                        break;
                    case "#":
                        try
                        {
                            var m = new Tminus();
                            var first = PopArg(arg);
                            m.Values.Add(First(first, strToValue));
                            arg.Push(m);
                        }
                        catch
                        {
                            throw new Exception("条件式が誤っています。");
                        }

                      break;
                    default:
                        arg.Push(c);
                        break;
                }
                #endregion
            }
            try
            {
                // The top item is the result. The finally check runs even after return, so
                // leftover stack items turn a finished parse into an exception; with nothing left
                // to pop, Peek's InvalidOperationException passes through unwrapped.
                return First(PopArg(arg), strToValue);
            }
            finally
            {
                if (arg.Any())
                {
                    throw new Exception("条件式が誤っています。");
                }
            }
        }

        private static bool TryParseToInt(object o)
        {
            int tmp;
            return int.TryParse(o.ToString(), out tmp);
        }

        private static bool IsSymbol(object o)
        {
            // "~" marks a token boundary on the stack.
            return o.ToString() == "~";
        }

        private static object PopArg(Stack<object> stack)
        {
            // Boundary marks on top are discarded first; a finished condition node is then
            // returned as it is.
            while (stack.Any() && IsSymbol(stack.Peek()))
            {
                stack.Pop();
            }
            if (stack.Peek() is Tbase)
            {
                return stack.Pop();
            }
            // Characters are popped until the next "~" or the bottom. Popping reverses push order,
            // so the text comes out reversed against the postfix string. A condition node lying
            // under a token with no "~" between would be folded into the text through ToString.
            var value = "";
            while (stack.Any() && !IsSymbol(stack.Peek()))
            {
                value += stack.Pop()?.ToString();
            }
            return value;
        }

        private static Tbase First(object first, Func<string, Tbase> strToValue)
        {
            // A condition node passes through, and a string token is converted by strToValue with
            // a null result rejected; anything else throws an Exception without a message.
            if (first is Tbase)
            {
                return (Tbase)first;
            }
            var str = first as string;
            if (str != null)
            {
                var s = str;
                var res = strToValue(s);
                if (res == null)
                {
                    throw new Exception("条件式が誤っています。");
                }
                return res;
            }

            throw new Exception();
        }
    }
}
