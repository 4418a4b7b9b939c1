/*
 * Builds the text of a function call in a formula tree from the function's Expression template and
 * the node's children, which are the call's arguments. GetParametersItems first assigns each
 * child, in order, to one of Function's parameters. A parameter marked Several can take a run of
 * items, and optional parameters the item does not fit are skipped.
 * IsFormulaSpecialItemValidForParameter decides whether an item fits. GetFormulaText then expands
 * {Replay,...} repetitions, fills in {Parameter,key} placeholders and the four cube dimension
 * names, and resolves {IIF}, {EIF}, {IsNumber} and {Empty} directives in that order. Each Get*
 * scanner finds the first directive after a start index and splits it at top-level commas. Each
 * Apply* rewrites the text and scans again from zero, or moves past a directive it cannot resolve.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Function-call node: the inherited block holds the argument items in order, and Function
    /// holds the template and the parameter list they are matched against.
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemFunctionVO : FormulaSpecialBlockVO
    {
        #region [  Public Properties  ]
        /// <summary>
        /// Supplies the Expression template, the ordered parameters and their keys used by every
        /// matching and rendering step below.
        /// </summary>
        public FormulaSpecialFunctionVO Function { get; set; }
        #endregion

        #region [  Construtor  ]
        public FormulaSpecialItemFunctionVO(FormulaSpecialBlockVO parent, FormulaSpecialFunctionVO function) : base(parent)
        {
            Function = function;
        }
        #endregion

        #region [  Public Methods  ]
        /// <summary>
        /// The cast requires base.Clone to return an object of this runtime type; any other type
        /// makes the cast throw InvalidCastException. Function is then assigned from this node,
        /// because the base copy does not set it.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemFunctionVO clone = (FormulaSpecialItemFunctionVO)base.Clone(parent);
            clone.Function = Function;
            return clone;
        }
        #endregion

        #region [  Private Methods  ]
        /// <summary>
        /// Returns true as soon as any one of the parameter's accepted types matches the item, and
        /// false when none do, including when CountTypes is zero.
        /// </summary>
        private bool IsFormulaSpecialItemValidForParameter(FormulaSpecialItemVO item, FormulaSpecialFunctionParameterVO parameter)
        {
            for (int i = 0; i < parameter.CountTypes; i++)
            {
                FormulaSpecialFunctionParameterType type = parameter.GetType(i);

                switch (type)
                {
                    // Dimension fits a member item that has exactly one entry, and that entry is
                    // null.
                    case FormulaSpecialFunctionParameterType.Dimension:

                        if (item.IsMember)
                        {
                            FormulaSpecialItemMemberVO member = item as FormulaSpecialItemMemberVO;

                            if (member.Count == 1 && member.GetMember(0) == null)
                            {
                                return true;
                            }
                        }
                        break;

                    // Member fits a member item that has exactly one non-null entry, so the same
                    // one-entry item can never fit both Dimension and Member.
                    case FormulaSpecialFunctionParameterType.Member:

                        if (item.IsMember)
                        {
                            FormulaSpecialItemMemberVO member = item as FormulaSpecialItemMemberVO;

                            if (member.Count == 1 && member.GetMember(0) != null)
                            {
                                return true;
                            }
                        }
                        break;

                    // MemberMinus fits a block of exactly two children: a Minus operator followed
                    // by a member item that has one entry, as in "-X".
                    case FormulaSpecialFunctionParameterType.MemberMinus:

                        if (item.IsBlock)
                        {
                            FormulaSpecialBlockVO block = item as FormulaSpecialBlockVO;
                            
                            if (block.Count == 2 && block[0].IsOperator && block[1].IsMember)
                            {
                                FormulaSpecialItemOperatorVO operation = block[0] as FormulaSpecialItemOperatorVO;
                                FormulaSpecialItemMemberVO member = block[1] as FormulaSpecialItemMemberVO;

                                if (operation.Type == FormulaSpecialItemOperatorType.Minus && member.Count == 1)
                                {
                                    return true;
                                }
                            }
                        }
                        break;

                    // MultiMember fits a member item that has two or more entries. A single-entry
                    // item falls to Member or Dimension instead.
                    case FormulaSpecialFunctionParameterType.MultiMember:

                        if (item.IsMember)
                        {
                            FormulaSpecialItemMemberVO member = item as FormulaSpecialItemMemberVO;

                            if (member.Count > 1)
                            {
                                return true;
                            }
                        }
                        break;

                    // MultiMemberMinus has the same two-child Minus-then-member shape as
                    // MemberMinus, but the member must have more than one entry.
                    case FormulaSpecialFunctionParameterType.MultiMemberMinus:

                        if (item.IsBlock)
                        {
                            FormulaSpecialBlockVO block = item as FormulaSpecialBlockVO;

                            if (block.Count == 2 && block[0].IsOperator && block[1].IsMember)
                            {
                                FormulaSpecialItemOperatorVO operation = block[0] as FormulaSpecialItemOperatorVO;
                                FormulaSpecialItemMemberVO member = block[1] as FormulaSpecialItemMemberVO;

                                if (operation.Type == FormulaSpecialItemOperatorType.Minus && member.Count > 1)
                                {
                                    return true;
                                }
                            }
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.Integer:
                    case FormulaSpecialFunctionParameterType.IntegerPositive:
                    case FormulaSpecialFunctionParameterType.Number:

                        if (item.IsNumber)
                        {
                            FormulaSpecialItemNumberVO number = item as FormulaSpecialItemNumberVO;

                            // IntegerPositive rejects zero and negatives. The next check makes
                            // Integer and IntegerPositive require a whole value. For example, 3
                            // fits all three types, 0 fits Integer and Number, -4 fits Integer and
                            // Number, and 2.5 fits only Number.
                            if (type != FormulaSpecialFunctionParameterType.IntegerPositive || number.Number > 0)
                            {
                                if (type == FormulaSpecialFunctionParameterType.Number || number.Number == decimal.Floor(number.Number))
                                {
                                    return true;
                                }
                            }
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.Table:
                    case FormulaSpecialFunctionParameterType.Column:
                    case FormulaSpecialFunctionParameterType.ColumnAll:
                    case FormulaSpecialFunctionParameterType.DataTableColumn:
                    case FormulaSpecialFunctionParameterType.TypeRuntime:
                    case FormulaSpecialFunctionParameterType.DataTableOnly:

                        // These six types are told apart only by the template, so any constant
                        // item is accepted for each of them.
                        if (item.IsConstant)
                        {
                            return true;
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.List:

                        // Exact type comparison: a subclass of the list item type does not match
                        // here, unlike the Is* flag checks above.
                        if (item.GetType() == typeof(FormulaSpecialItemListVO))
                        {
                            return true;
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.Block:

                        // Only a plain FormulaSpecialBlockVO matches. Subclasses of it, such as
                        // this function node or a group node, do not count as a Block argument.
                        if (item.GetType() == typeof(FormulaSpecialBlockVO))
                        {
                            return true;
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.DimensionAndAttributeAndAttributeValue:

                        if (item.GetType() == typeof(FormulaSpecialItemDimensionAttributeValueVO))
                        {
                            return true;
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.DimensionAndLevel:

                        if (item.GetType() == typeof(FormulaSpecialItemDimensionLevelVO))
                        {
                            return true;
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.Application:

                        if (item.GetType() == typeof(FormulaSpecialItemApplicationVO))
                        {
                            return true;
                        }
                        break;

                    case FormulaSpecialFunctionParameterType.ApplicationDimensionMember:

                        if (item.GetType() == typeof(FormulaSpecialItemApplicationDimensionMemberVO))
                        {
                            return true;
                        }
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Walks the children once, with parameterIndex as a cursor into Function's parameters.
        /// lastParameterIndexValid means the previous parameter is Several and may also take the
        /// current item. Returns each matched parameter with its items in child order. An item that
        /// finds no parameter is left out of the result.
        /// </summary>
        private Dictionary<FormulaSpecialFunctionParameterVO, List<FormulaSpecialItemVO>> GetParametersItems()
        {
            Dictionary<FormulaSpecialFunctionParameterVO, List<FormulaSpecialItemVO>> result = new Dictionary<FormulaSpecialFunctionParameterVO, List<FormulaSpecialItemVO>>();
            int parameterIndex = -1;
            bool lastParameterIndexValid = false;

            for (int i = 0; i < Count; i++)
            {
                FormulaSpecialItemVO item = this[i];
                FormulaSpecialFunctionParameterVO parameter;
                List<FormulaSpecialItemVO> list;

                // While a Several parameter is still open, the item is first offered to the
                // parameter named by its SeveralLink, if there is one, and the cursor moves there.
                // Only when the item does not fit is the cursor advanced past it.
                if (lastParameterIndexValid)
                {
                    FormulaSpecialFunctionParameterVO lastParameter = Function.GetParameter(parameterIndex);

                    // Linked parameters make items alternate. If A links to B and B links to A,
                    // and both are Several, then items x1,y1,x2,y2 end up as A=[x1,x2] and
                    // B=[y1,y2]. ApplyReplay relies on this pairing by position.
                    if (!string.IsNullOrEmpty(lastParameter.SeveralLink))
                    {
                        for (int j = 0; j < Function.CountParameters; j++)
                        {
                            FormulaSpecialFunctionParameterVO testParam = Function.GetParameter(j);

                            if (lastParameter.SeveralLink == testParam.Key)
                            {
                                lastParameter = testParam;
                                parameterIndex = j;
                                break;
                            }
                        }
                    }

                    // The item does not fit the open Several parameter, so that run ends and the
                    // cursor moves to the parameter after it.
                    if (!IsFormulaSpecialItemValidForParameter(item, lastParameter))
                    {
                        lastParameterIndexValid = false;
                        parameterIndex++;
                    }
                }
                else
                {
                    // When no Several run is open, each item starts at the next parameter.
                    parameterIndex++;
                }

                parameter = Function.GetParameter(parameterIndex);
                lastParameterIndexValid = parameter.Several;

                // Output parameters are stepped over here, so the item is tested against the
                // parameter that follows the output.
                if (parameter.IsOutput)
                {
                    parameterIndex++;
                    parameter = Function.GetParameter(parameterIndex);
                    lastParameterIndexValid = parameter.Several;
                }

                // Saved so the cursor can be put back if the optional scan runs past the last
                // parameter.
                int optionalStart = parameterIndex;

                // Optional parameters the item does not fit are passed over. A required parameter
                // stops the scan and takes the item whether or not it fits.
                while (parameter != null && parameter.Optional && !IsFormulaSpecialItemValidForParameter(item, parameter))
                {
                    parameterIndex++;
                    parameter = Function.GetParameter(parameterIndex);
                }

                // The scan ran off the end, so the item is not recorded. Resetting the cursor lets
                // the next item start from the same position.
                if (parameter == null)
                {
                    parameterIndex = optionalStart;
                }
                else
                {
                    // The new list is stored only when the parameter is not yet a key. Otherwise
                    // the existing list is used, so a parameter reached again keeps collecting its
                    // items in order.
                    list = new List<FormulaSpecialItemVO>();

                    if (!result.ContainsKey(parameter))
                    {
                        result.Add(parameter, list);
                    }

                    list = result[parameter];
                    list.Add(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the template parameter by parameter, then applies the dimension names and the
        /// conditional directives to the filled text, and wraps the result in "( ... )".
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            string result = Function.Expression;
            Dictionary<FormulaSpecialFunctionParameterVO, List<FormulaSpecialItemVO>> dictionary = GetParametersItems();

            for (int i = 0; i < Function.CountParameters; i++)
            {
                FormulaSpecialFunctionParameterVO parameter = Function.GetParameter(i);

                if (dictionary.ContainsKey(parameter))
                {
                    List<FormulaSpecialItemVO> list = dictionary[parameter];
                    // Plain placeholders use only the first item. Later items of a Several
                    // parameter appear only through {Replay} bodies.
                    FormulaSpecialItemVO item = list[0];

                    // Replay must run before the plain replacements below. Its bodies contain the
                    // same {Parameter,key} tokens, and these must get each item's own text;
                    // replacing them first would put item 0 into every repetition.
                    result = ApplyReplay(cube, result, parameter, list, dictionary);
                    result = result.Replace("{Several,{Parameter," + parameter.Key + "},Count}", list.Count.ToString());
                    string itemText = item.GetFormulaText(cube);
                    // Block items are wrapped in parentheses so that their inner expression stays
                    // grouped inside the template.
                    result = result.Replace("{Parameter," + parameter.Key + "}", item.IsBlock ? $"({itemText})" : itemText);

                    // The ",Open" form drops one outer pair of parentheses. For example, "(a+b)"
                    // is inserted as "a+b", while "a+b" is inserted unchanged.
                    if (itemText.StartsWith("(") && itemText.EndsWith(")"))
                    {
                        result = result.Replace("{Parameter," + parameter.Key + ",Open}", itemText.Substring(1, itemText.Length - 2));
                    }
                    else
                    {
                        result = result.Replace("{Parameter," + parameter.Key + ",Open}", item.IsBlock ? $"({itemText})" : itemText);
                    }
                }
                else
                {
                    // A parameter with no items has its {Parameter,key} placeholder replaced with
                    // empty text.
                    result = result.Replace("{Parameter," + parameter.Key + "}", string.Empty);
                }
            }

            // Runs after parameter substitution, so these tokens are also replaced when they come
            // from item text.
            result = result.Replace("{Account}", cube.getAccountDimension().getName());
            result = result.Replace("{Time}", cube.getTimeDimension().getName());
            result = result.Replace("{Scenario}", cube.getScenarioDimension().getName());
            result = result.Replace("{Entity}", cube.getEntityDimension().getName());

            // The conditions are evaluated on text that is already substituted, so their operands
            // must be integer literals by this point. IIF is resolved first, then EIF, IsNumber
            // and Empty.
            result = ApplyIIF(cube, result, false);

            result = ApplyIIF(cube, result, true);

            result = ApplyIsNumber(result);

            result = ApplyEmpty(cube, result);

            // "@@" stands for a literal comma. It is turned into one only at the end, so the
            // directive scanners, which split on top-level commas, never see it.
            result = result.Replace("@@", ",");

            return string.Format("( {0} )", result);
        }

        /// <summary>
        /// Resolves {Empty,exp,whenEmpty,whenNotEmpty}. For example, "{Empty,,x,y}" becomes "x" and
        /// "{Empty,a,x,y}" becomes "y". Whitespace in exp counts as not empty.
        /// </summary>
        private string ApplyEmpty(CubeVO cube, string text)
        {
            int start = 0;
            int begin, end;
            string exp;
            string empty, notEmpty;

            while (GetEmpty(text, start, out begin, out end, out exp, out empty, out notEmpty))
            {
                // When either branch still holds another {Empty, directive, this one is skipped
                // with start = begin + 1 so the inner one is resolved first. The scan then
                // restarts from zero and handles the outer one.
                if(empty.IndexOf("{Empty,") == -1 && notEmpty.IndexOf("{Empty,") == -1)
                {
                    if (string.IsNullOrEmpty(exp))
                    {
                        // string.Replace changes every occurrence of this exact directive text, so
                        // identical directives elsewhere are resolved in the same step.
                        text = text.Replace(text.Substring(begin, end - begin + 1), empty);
                    }
                    else
                    {
                        text = text.Replace(text.Substring(begin, end - begin + 1), notEmpty);
                    }

                    start = 0;
                }
                else
                {
                    start = begin + 1;
                }
            }

            return text;
        }

        /// <summary>
        /// Finds the first {Empty, directive at or after start and splits its three parts. Returns
        /// false when there is none or when no closing brace at depth zero is found, and either
        /// result ends the caller's loop.
        /// </summary>
        private bool GetEmpty(string text, int start, out int begin, out int end, out string expression, out string bodyEmpty, out string bodyNotEmpty)
        {
            begin = end = 0;
            expression = bodyEmpty = bodyNotEmpty = string.Empty;

            if (text.Length > start)
            {
                int firstIndex = text.IndexOf("{Empty,", start);

                if (firstIndex >= 0)
                {
                    begin = firstIndex;

                    int intStatement = 0;
                    int parenthesisLevel = 0;
                    int separatorIndex1 = 0;
                    int separatorIndex2 = 0;

                    // 7 is the length of "{Empty,". Brace depth and parenthesis depth are tracked
                    // so that commas and braces of nested content are not taken as this
                    // directive's own.
                    for (int i = firstIndex + 7; i < text.Length; i++)
                    {
                        if (text[i] == '{')
                        {
                            intStatement++;
                        }
                        else if (text[i] == '(')
                        {
                            parenthesisLevel++;
                        }
                        else if (text[i] == ')')
                        {
                            parenthesisLevel--;
                        }
                        else if (text[i] == ',' && intStatement == 0 && parenthesisLevel == 0)
                        {
                            if (separatorIndex1 == 0)
                            {
                                separatorIndex1 = i;
                            }
                            else if (separatorIndex2 == 0)
                            {
                                separatorIndex2 = i;
                            }
                        }
                        else if (text[i] == '}')
                        {
                            // A '}' at brace depth zero closes this directive. A deeper one only
                            // closes a nested directive.
                            if (intStatement == 0)
                            {
                                end = i;
                                // Trace for "{Empty,,x,y}": the first comma is at 7 and the second
                                // at 9, and the end is at 11. Substring(7,0) gives "" as exp,
                                // Substring(8,1) gives "x" and Substring(10,1) gives "y". The +8
                                // and +9 offsets step over the commas.
                                expression = text.Substring(firstIndex + 7, separatorIndex1 - (firstIndex + 7));
                                bodyEmpty = text.Substring(firstIndex + 8 + expression.Length, separatorIndex2 - (firstIndex + 8 + expression.Length));
                                bodyNotEmpty = text.Substring(firstIndex + 9 + expression.Length + bodyEmpty.Length, end - (firstIndex + 9 + expression.Length + bodyEmpty.Length));

                                return true;
                            }
                            else
                            {
                                if (intStatement > 0)
                                {
                                    intStatement--;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// With equal false, {IIF,l,r,body} keeps body when l &gt; r. With equal true,
        /// {EIF,l,r,body} keeps body when l == r. Otherwise the directive is removed. For example,
        /// "{IIF,3,2,x}" gives "x" and "{EIF,3,2,x}" gives "".
        /// </summary>
        private string ApplyIIF(CubeVO cube, string text, bool equal)
        {
            int start = 0;
            int begin, end;
            string left, right, body;

            while (GetIIF(text, equal, start, out begin, out end, out left, out right, out body))
            {
                int l, r;

                // Both operands must parse as int. Otherwise the directive is left in the text and
                // the scan moves past its start.
                if (int.TryParse(left, out l) && int.TryParse(right, out r))
                {
                    if (equal)
                    {
                        if (l == r)
                        {
                            text = text.Replace(text.Substring(begin, end - begin + 1), body);
                        }
                        else
                        {
                            text = text.Replace(text.Substring(begin, end - begin + 1), string.Empty);
                        }
                    }
                    else
                    {
                        if(l > r)
                        {
                            text = text.Replace(text.Substring(begin, end - begin + 1), body);
                        }
                        else
                        {
                            text = text.Replace(text.Substring(begin, end - begin + 1), string.Empty);
                        }
                    }
                }
                else
                {
                    start = begin + 1;
                }
            }

            return text;
        }

        /// <summary>
        /// Finds the first {IIF, or {EIF, directive, both five characters long, and splits it into
        /// left, right and body. Unlike the other scanners it does not track parentheses, so a
        /// comma inside parentheses still separates parts here.
        /// </summary>
        private bool GetIIF(string text, bool equal, int start, out int begin, out int end, out string left, out string right, out string body)
        {
            string prefix = equal ? "{EIF," : "{IIF,";
            begin = end = 0;
            left = right = body = string.Empty;

            if (text.Length > start)
            {
                int index = text.IndexOf(prefix, start);

                if (index >= 0)
                {
                    begin = index;

                    int intStatement = 0;
                    int separatorIndex1 = 0;
                    int separatorIndex2 = 0;

                    for (int i = index + 5; i < text.Length; i++)
                    {
                        if (text[i] == '{')
                        {
                            intStatement++;
                        }
                        else if(text[i] == ',' && intStatement == 0)
                        {
                            if(separatorIndex1 == 0)
                            {
                                separatorIndex1 = i;
                            }
                            else if (separatorIndex2 == 0)
                            {
                                separatorIndex2 = i;
                            }
                        }
                        else if (text[i] == '}')
                        {
                            if (intStatement == 0)
                            {
                                end = i;
                                // Trace for "{IIF,3,2,x}": the separators are at 6 and 8, and the
                                // end is at 10. Substring(5,1) gives "3", Substring(7,1) gives "2"
                                // and Substring(9,1) gives "x".
                                left = text.Substring(index + 5, separatorIndex1 - (index + 5));
                                right = text.Substring(index + 6 + left.Length, separatorIndex2 - (index + 6 + left.Length));
                                body = text.Substring(index + 7 + left.Length + right.Length, end - (index + 7 + left.Length + right.Length));

                                return true;
                            }
                            else
                            {
                                if(intStatement > 0)
                                {
                                    intStatement--;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Resolves {IsNumber,value,ifInt,ifNot} by whether value parses as an int. For example,
        /// "12" selects ifInt, and "1.5" or "abc" selects ifNot. Each match is always replaced, so
        /// start never needs to advance.
        /// </summary>
        private string ApplyIsNumber(string text)
        {
            int start = 0;
            int begin, end;
            string block, trueStatement, falseStatement;

            while (GetIsNumber(text, start, out begin, out end, out block, out trueStatement, out falseStatement))
            {
                int i;

                if (int.TryParse(block, out i))
                {
                    text = text.Replace(text.Substring(begin, end - begin + 1), trueStatement);
                }
                else
                {
                    text = text.Replace(text.Substring(begin, end - begin + 1), falseStatement);
                }
            }

            return text;
        }

        /// <summary>
        /// Uses the same splitting rules as GetEmpty. 10 is the length of "{IsNumber,", and the +11
        /// and +12 offsets step over the two separators.
        /// </summary>
        private bool GetIsNumber(string text, int start, out int begin, out int end, out string block, out string trueStatement, out string falseStatement)
        {
            string prefix = "{IsNumber,";
            begin = end = 0;
            block = trueStatement = falseStatement = string.Empty;

            if (text.Length > start)
            {
                int index = text.IndexOf(prefix, start);

                if (index >= 0)
                {
                    begin = index;

                    int intStatement = 0;
                    int parenthesisLevel = 0;
                    int separatorIndex1 = 0;
                    int separatorIndex2 = 0;

                    for (int i = index + 10; i < text.Length; i++)
                    {
                        if (text[i] == '{')
                        {
                            intStatement++;
                        }
                        else if (text[i] == '(')
                        {
                            parenthesisLevel++;
                        }
                        else if (text[i] == ')')
                        {
                            parenthesisLevel--;
                        }
                        else if (text[i] == ',' && intStatement == 0 && parenthesisLevel == 0)
                        {
                            if (separatorIndex1 == 0)
                            {
                                separatorIndex1 = i;
                            }
                            else if (separatorIndex2 == 0)
                            {
                                separatorIndex2 = i;
                            }
                        }
                        else if (text[i] == '}')
                        {
                            if (intStatement == 0)
                            {
                                end = i;
                                block = text.Substring(index + 10, separatorIndex1 - (index + 10));
                                trueStatement = text.Substring(index + 11 + block.Length, separatorIndex2 - (index + 11 + block.Length));
                                falseStatement = text.Substring(index + 12 + block.Length + trueStatement.Length, end - (index + 12 + block.Length + trueStatement.Length));

                                return true;
                            }
                            else
                            {
                                if (intStatement > 0)
                                {
                                    intStatement--;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Expands {Replay,repeat[,option],body} for one parameter. When repeat contains
        /// "{Several,{Parameter,key},Count", body is emitted once per item of the parameter. When
        /// repeat is an integer, or becomes one after the first item is substituted in, body is
        /// repeated that many times. Directives that belong to other parameters are skipped and
        /// left for their own call.
        /// </summary>
        private string ApplyReplay(CubeVO cube, string text, FormulaSpecialFunctionParameterVO parameter, List<FormulaSpecialItemVO> items, Dictionary<FormulaSpecialFunctionParameterVO, List<FormulaSpecialItemVO>> dictionary)
        {
            int start = 0;
            int begin, end;
            string repeat, body, option;

            while (GetReplay(text, start, out begin, out end, out repeat, out body, out option))
            {
                // IndexOf matches by prefix, so this also catches the ",Count,1" variant. The
                // check at 647 then starts the repetition at the second item for that variant.
                if(repeat.IndexOf("{Several,{Parameter," + parameter.Key + "},Count") >= 0)
                {
                    StringBuilder builder = new StringBuilder();
                    // The text is rebuilt as the part before the directive, one expanded body per
                    // item, and the part after the directive.
                    builder.Append(text.Substring(0, begin));
                    int j = 0;

                    if (repeat.IndexOf("{Several,{Parameter," + parameter.Key + "},Count,1") >= 0)
                    {
                        j = 1;
                    }

                    for (int i = j; i < items.Count; i++)
                    {
                        FormulaSpecialItemVO variable = items[i];
                        // The first item has an empty Previous and the last item has an empty
                        // Next.
                        FormulaSpecialItemVO previous = i > 0 ? items[i - 1] : null;
                        FormulaSpecialItemVO next = i < items.Count - 1 ? items[i + 1] : null;
                        // The {Several,...,Index} placeholder is zero-based, while {Replay,Index}
                        // at 675 is one-based. For the third item these give 2 and 3.
                        string statement = body.Replace("{Several,{Parameter," + parameter.Key + "},Index}", i.ToString());
                        string value = variable.GetFormulaText(cube);
                        string valuePrevious = previous != null ? previous.GetFormulaText(cube) : string.Empty;
                        string valueNext = next != null ? next.GetFormulaText(cube) : string.Empty;
                        statement = statement.Replace("{Several,{Parameter," + parameter.Key + "},Count}", items.Count.ToString());
                        statement = statement.Replace("{Parameter," + parameter.Key + "}", value);
                        statement = statement.Replace("{Parameter," + parameter.Key + ",Previous}", valuePrevious);
                        statement = statement.Replace("{Parameter," + parameter.Key + ",Next}", valueNext);

                        if (value.StartsWith("(") && value.EndsWith(")"))
                        {
                            statement = statement.Replace("{Parameter," + parameter.Key + ",Open}", value.Substring(1, value.Length - 2));
                        }
                        else
                        {
                            statement = statement.Replace("{Parameter," + parameter.Key + ",Open}", value);
                        }

                        statement = statement.Replace("{Replay,Index}", (i + 1).ToString());

                        // Records the parameters already filled in for this repetition. A link
                        // chain that returns to one of them, such as A→B→A, stops there instead of
                        // looping.
                        List<FormulaSpecialFunctionParameterVO> linkedParameters = new List<FormulaSpecialFunctionParameterVO>();
                        linkedParameters.Add(parameter);

                        if (!string.IsNullOrEmpty(parameter.SeveralLink))
                        {
                            FormulaSpecialFunctionParameterVO linkedParameter = null;
                            List<FormulaSpecialItemVO> linkedItemsList = null;

                            // The link is looked up among the dictionary keys, so a linked
                            // parameter that received no items is not found, and its placeholders
                            // stay unfilled.
                            foreach(KeyValuePair<FormulaSpecialFunctionParameterVO, List<FormulaSpecialItemVO>> pair in dictionary)
                            {
                                if(pair.Key.Key == parameter.SeveralLink)
                                {
                                    linkedParameter = pair.Key;
                                    linkedItemsList = pair.Value;
                                    break;
                                }
                            }

                            while (linkedParameter != null && !linkedParameters.Contains(linkedParameter))
                            {
                                linkedParameters.Add(linkedParameter);

                                // The linked list is read at the same position i, so the i-th
                                // items of the linked parameters are emitted together. A linked
                                // list shorter than this one throws ArgumentOutOfRangeException.
                                FormulaSpecialItemVO linkedItem = linkedItemsList[i];
                                string linkedValue = linkedItem.GetFormulaText(cube);

                                statement = statement.Replace("{Several,{Parameter," + linkedParameter.Key + "},Index}", i.ToString());
                                statement = statement.Replace("{Parameter," + linkedParameter.Key + "}", linkedValue);

                                if (linkedValue.StartsWith("(") && linkedValue.EndsWith(")"))
                                {
                                    statement = statement.Replace("{Parameter," + linkedParameter.Key + ",Open}", linkedValue.Substring(1, linkedValue.Length - 2));
                                }
                                else
                                {
                                    statement = statement.Replace("{Parameter," + linkedParameter.Key + ",Open}", linkedValue);
                                }

                                // Follows the chain one more step. If no key matches,
                                // linkedParameter keeps a value already in linkedParameters, and
                                // the while loop ends.
                                foreach (KeyValuePair<FormulaSpecialFunctionParameterVO, List<FormulaSpecialItemVO>> pair in dictionary)
                                {
                                    if (pair.Key.Key == linkedParameter.SeveralLink)
                                    {
                                        linkedParameter = pair.Key;
                                        linkedItemsList = pair.Value;
                                        break;
                                    }
                                }
                            }
                        }

                        builder.Append(statement);
                    }

                    builder.Append(text.Substring(end + 1));

                    text = builder.ToString();
                    // Rescanning from zero finds any Replay directives still present, including
                    // ones that came from the inserted bodies.
                    start = 0;
                }
                else if (repeat.IndexOf("{Several") == -1)
                {
                    // Only the first item's text fills a count-style repeat, as in
                    // "{Replay,{Parameter,n},x}".
                    if (repeat.IndexOf("{Parameter," + parameter.Key) != -1)
                    {
                        repeat = repeat.Replace("{Parameter," + parameter.Key + "}", items[0].GetFormulaText(cube));
                    }

                    int i;

                    if (int.TryParse(repeat, out i))
                    {
                        // A negative count is made positive. LessOne then subtracts one, and
                        // LessOneHalf gives (i-1)/2 with integer division. For example, "-3" gives
                        // 3 copies, "5" with LessOne gives 4, and "5" with LessOneHalf gives 2.
                        if (i < 0)
                        {
                            i = 0 - i;
                        }

                        if (option == "LessOne")
                        {
                            i--;
                        }
                        else if(option == "LessOneHalf")
                        {
                            i = (i - 1) / 2;
                        }

                        StringBuilder builder = new StringBuilder();
                        builder.Append(text.Substring(0, begin));

                        for (int j = 0; j < i; j++)
                        {
                            builder.Append(body.Replace("{Replay,Index}", (j + 1).ToString()));
                        }

                        builder.Append(text.Substring(end + 1));

                        text = builder.ToString();
                        start = 0;
                    }
                    else
                    {
                        // The count is not an integer, so the directive is left as it is and the
                        // scan moves past it.
                        start = begin + 1;
                    }
                }
                else
                {
                    // The directive repeats over another parameter's Several list, so it is left
                    // for that parameter's pass.
                    start = begin + 1;
                }
            }

            return text;
        }

        /// <summary>
        /// Finds the first {Replay, directive after start that is not a {Replay,Index} token, and
        /// splits it into two or three top-level parts. The optional middle part is the option.
        /// </summary>
        private bool GetReplay(string text, int start, out int begin, out int end, out string repeat, out string body, out string option)
        {
            const string REPLAY = "{Replay,";
            const string REPLAY_INDEX = "{Replay,Index}";

            begin = end = 0;
            repeat = body = option = string.Empty;

            if (text.Length > start)
            {
                int index = text.IndexOf(REPLAY, start);
                int indexOfReplayIndex = text.IndexOf(REPLAY_INDEX, start);

                // "{Replay,Index}" shares the "{Replay," prefix. When the first match is really
                // that token, the search moves one character on and tries again.
                while(index >= 0 && index == indexOfReplayIndex)
                {
                    start = index + 1;
                    index = text.IndexOf(REPLAY, start);
                    indexOfReplayIndex = text.IndexOf(REPLAY_INDEX, start);
                }

                if (index >= 0)
                {
                    begin = index;

                    int intStatement = 0;
                    int parenthesisLevel = 0;
                    int separatorIndex1 = 0;
                    int separatorIndex2 = 0;

                    for (int i = index + 8; i < text.Length; i++)
                    {
                        if(text[i] == '{')
                        {
                            intStatement++;
                        }
                        else if (text[i] == '(')
                        {
                            parenthesisLevel++;
                        }
                        else if (text[i] == ')')
                        {
                            parenthesisLevel--;
                        }
                        else  if(text[i] == ',' && intStatement == 0 && parenthesisLevel == 0)
                        {
                            if(separatorIndex1 == 0)
                            {
                                separatorIndex1 = i;
                            }
                            else if (separatorIndex2 == 0)
                            {
                                separatorIndex2 = i;
                            }
                        }
                        else if (text[i] == '}')
                        {
                            if (intStatement == 0)
                            {
                                end = i;
                                // Trace for "{Replay,3,x}": the first comma is at 9 and the end is
                                // at 11. repeat is Substring(8,1), which is "3", and with no
                                // second comma body is Substring(10,1), which is "x". With three
                                // parts, as in "{Replay,5,LessOne,x}", the middle part becomes the
                                // option.
                                repeat = text.Substring(index + 8, separatorIndex1 - (index + 8));

                                if(separatorIndex2 == 0)
                                {
                                    body = text.Substring(index + 9 + repeat.Length, end - (index + 9 + repeat.Length));
                                }
                                else
                                {
                                    option = text.Substring(index + 9 + repeat.Length, separatorIndex2 - (index + 9 + repeat.Length));
                                    body = text.Substring(index + 10 + repeat.Length + option.Length, end - (index + 10 + repeat.Length + option.Length));
                                }

                                return true;
                            }
                            else
                            {
                                if (intStatement > 0)
                                {
                                    intStatement--;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        #endregion
    }
}
