/*
 * Converts an infix expression into a postfix string by reading one character at a time and
 * holding pending operators on a stack. Each operand is therefore a single character, and adjacent
 * digits join in the output. yu.dty(), yu.ffs() and yu.duo() are skipped in the input, while
 * yu.dty() is written to the output before each pushed operator or yu.dxv() opener. GetPriority
 * ranks operators 1 to 4 and gives 0 to everything else, which Convert rejects. Convert2 can
 * accept such characters as operands, and it rewrites yu.drf() and yu.ffr() into priority-4 tokens
 * while an isPlusMinus state kept by the UpdatePlusMinus overloads is true.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using System;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    public class PostfixNotationConverter
    {
        public static string Convert(string str)
        {
            // The stack holds operators waiting for output and the yu.dxv() openers that mark
            // where popping stops.
            var s = new System.Collections.Generic.Stack<string>();
            string postFix = "";
            for (int i = 0; i < str.Count(); i++)
            {
                string token = str[i].ToString();
                if (token == yu.dxv())
                {
                    postFix += yu.dty();
                    s.Push(token);
                    continue;
                }
                if (token == yu.dxx())
                {
                    try
                    {
                        // Operators are popped until the matching yu.dxv(), and then the opener
                        // itself is dropped. An unmatched yu.dxx() empties the stack, so Peek
                        // throws, and this is rethrown as a plain Exception.
                        while (s.Peek() != yu.dxv())
                        {
                            postFix += s.Pop();
                        }
                        s.Pop();
                    }
                    catch
                    {
                        throw new Exception();
                    }
                    continue;
                }
                if (token == yu.dty() ||
                    token == yu.ffs() ||
                    token == yu.duo())
                {
                    continue;
                }
                // Single digits go straight to the output without a separator.
                if (int.TryParse(token, out _))
                {
                    postFix += token;
                    continue;
                }
                else
                {
                    if (GetPriority(token) == 0)
                    {
                        throw new Exception();
                    }
                    // Only operators of strictly higher rank are popped. For example, with digit,
                    // priority-1 operator, digit, priority-3 operator, digit, nothing is popped,
                    // and the final drain emits the priority-3 operator before the priority-1 one.
                    while (s.Any() &&
                        GetPriority(token) < GetPriority(s.Peek()))
                    {
                        postFix += s.Pop();
                    }
                    postFix += yu.dty();
                    s.Push(token);
                }
            }
            // Stack enumeration runs from top to bottom, so the operators pushed last are written
            // first.
            foreach (var item in s)
            {
                postFix += item;
            }
            return postFix;
        }

        /// <summary>
        /// isEnableStr lets characters of rank 0 pass through as operands instead of throwing.
        /// isReverse chooses whether isPlusMinus is set from the next character before each token
        /// or from the current token after it.
        /// </summary>
        public static string Convert2(string str, bool isEnableStr, bool isReverse)
        {
            var s = new System.Collections.Generic.Stack<string>();
            string postFix = "";
            // Starting as true means an operator at the very start of the string is rewritten or
            // rejected.
            bool isPlusMinus = true;
            for (int i = 0; i < str.Count(); i++)
            {
                string token = str[i].ToString();

                if (isReverse)
                {
                    // In reverse mode, the state is set from the next character that is not
                    // skipped, before the current token is handled.
                    UpdatePlusMinus(ref isPlusMinus, str, i);
                }

                if (token == yu.dxv())
                {
                    postFix += yu.dty();
                    s.Push(token);
                }
                else if (token == yu.dxx())
                {
                    try
                    {
                        while (s.Peek() != yu.dxv())
                        {
                            postFix += s.Pop();
                        }
                        s.Pop();
                    }
                    catch
                    {
                        throw new Exception();
                    }
                }
                else if (token != yu.dty() &&
                    token != yu.ffs() &&
                    token != yu.duo())
                {
                    if (int.TryParse(token, out _))
                    {
                        postFix += token;
                    }
                    else
                    {
                        if (GetPriority(token) == 0)
                        {
                            if (isEnableStr)
                            {
                                postFix += token;
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            // While isPlusMinus is true, only yu.drf() and yu.ffr() are allowed
                            // here, and they become yu.dtc() and yu.ffp() of rank 4; any other
                            // operator throws. For example, in forward mode a leading yu.drf()
                            // becomes yu.dtc().
                            if (isPlusMinus)
                            {
                                if (token == yu.drf())
                                {
                                    token = yu.dtc();
                                }
                                else if (token == yu.ffr())
                                {
                                    token = yu.ffp();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            while (s.Any() &&
                                GetPriority(token) < GetPriority(s.Peek()))
                            {
                                postFix += s.Pop();
                            }
                            postFix += yu.dty();
                            s.Push(token);
                        }
                    }
                }
                if (!isReverse)
                {
                    // Forward mode updates from the token just handled; a rewritten token still
                    // ranks above 0, so it sets the state to true.
                    UpdatePlusMinus(ref isPlusMinus, token);
                }
            }
            foreach (var item in s)
            {
                postFix += item;
            }
            return postFix;
        }

        /// <summary>
        /// 次の文字が演算子を表す場合最後のbool値を入力した状態にする
        /// </summary>
        /// <param name="isPlusMinus">【output】bool</param>
        /// <param name="str">【input】文字列全体</param>
        /// <param name="i">【input】処理文字列のインデックス</param>
        private static void UpdatePlusMinus(ref bool isPlusMinus, string str, int i)
        {
            string next = null;
            // Looks for the first character after position i that is not one of the three skipped
            // characters.
            for (int j = i + 1; j < str.Count(); j++)
            {
                string temp = str[j].ToString();
                if(temp == yu.dty()
                    || temp == yu.ffs()
                    || temp == yu.duo())
                {
                    continue;
                }
                else
                {
                    next = temp;
                    break;
                }
            }
            if (next == null)
            {
                // With nothing left after position i, the state becomes true.
                isPlusMinus = true;
                return;
            }
            // 反転判定なので最後にtrueを入力する
            UpdatePlusMinus(ref isPlusMinus, next, true);
        }
        /// <summary>
        /// Forward rules: yu.dxv() and any operator set the state to true, while yu.dxx() and
        /// characters of rank 0 (digits included) set it to false. Skipped characters leave it
        /// unchanged. With isReverse, yu.dxv() gives false and yu.dxx() gives true, and operands
        /// and operators follow the same rules as forward.
        /// </summary>
        private static void UpdatePlusMinus(ref bool isPlusMinus, string token, bool isReverse = false)
        {
            if (token == yu.dxv())
            {
                isPlusMinus = isReverse ? false : true;
                return;
            }
            if (token == yu.dxx())
            {
                isPlusMinus = isReverse ? true : false;
                return;
            }
            if (token == yu.dty() ||
                token == yu.ffs() ||
                token == yu.duo())
            {
                return;
            }
            if(GetPriority(token) == 0)
            {
                isPlusMinus = false;
                return;
            }
            isPlusMinus = true;
        }

        /// <summary>
        /// yu.dtc() and yu.ffp() rank 4, yu.dxz() ranks 3, yu.ffq() ranks 2, and yu.ffr() and
        /// yu.drf() rank 1. Every other string ranks 0, and the strict comparison in the pop loops
        /// means a stack entry of rank 0 is never popped by an incoming operator.
        /// </summary>
        static int GetPriority(string token)
        {
            if (token == yu.dtc() || token == yu.ffp())
            {
                return 4;
            }
            if (token == yu.dxz())
            {
                return 3;
            }
            if (token == yu.ffq())
            {
                return 2;
            }
            if (token == yu.ffr() || token == yu.drf())
            {
                return 1;
            }
            return 0;
        }
    }
}
