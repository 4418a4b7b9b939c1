/*
 * Gives the text used as the default value for each parameter type: "0" for Member and Numeric,
 * "false" for Boolean, "1970-01-01" for Date, and empty text for the list types, Text and any
 * other value.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.BPM
{
	public static class WorkflowProcessParameterTypeExtensions
	{
        public static string DefaultStringValue(this WorkflowProcessParameterType type)
        {
            switch (type)
            {
                case WorkflowProcessParameterType.ListOfMembers:
                    return "";

                case WorkflowProcessParameterType.Member:
                    return "0";

                case WorkflowProcessParameterType.Numeric:
                    return "0";

                // Written as year-month-day text, so it matches whatever format callers expect for
                // stored dates.
                case WorkflowProcessParameterType.Date:
                    return "1970-01-01";

                case WorkflowProcessParameterType.List:
                    return "";

                case WorkflowProcessParameterType.Boolean:
                    return "false";

                case WorkflowProcessParameterType.Text:
                    return "";

                default:
                    return "";
            }
        }
	}
}
