using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using JalviLia.Base;
using JalviLia.Business.Base;
using JalviLia.Business.Base.CustomEventArgs;

namespace JalviLia.Business.Report
{
    /// <summary>
    /// A plain HTML page of headings and tables. Cell values are written through Format, so rows
    /// may hold dates, times, flags and enums as they are.
    /// </summary>
    public class ReportDocument
    {
        private readonly StringBuilder _body = new StringBuilder();

        public ReportDocument(string title)
        {
            this.Title = title;
        }

        public string Title { get; }

        public ReportDocument Heading(string text)
        {
            _body.Append("<h2>").Append(WebUtility.HtmlEncode(text)).Append("</h2>\n");
            return this;
        }

        public ReportDocument Table(string[] headers, IEnumerable<object[]> rows)
        {
            _body.Append("<table>\n<tr>");
            foreach (string header in headers)
            {
                _body.Append("<th>").Append(WebUtility.HtmlEncode(header)).Append("</th>");
            }
            _body.Append("</tr>\n");
            foreach (object[] row in rows)
            {
                _body.Append("<tr>");
                foreach (object cell in row)
                {
                    _body.Append("<td>").Append(WebUtility.HtmlEncode(Format(cell))).Append("</td>");
                }
                _body.Append("</tr>\n");
            }
            _body.Append("</table>\n");
            return this;
        }

        public override string ToString()
        {
            string title = WebUtility.HtmlEncode(this.Title);
            return "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + title + "</title>\n" +
                "<style>body{font-family:sans-serif} table{border-collapse:collapse;margin-bottom:1em} " +
                "th,td{border:1px solid #999;padding:2px 6px;text-align:left} th{background:#ddd}</style></head>\n" +
                "<body><h1>" + title + "</h1>\n" + _body + "</body></html>\n";
        }

        /// <summary>
        /// Asks the front end for a file name and has it write the page there. False when the
        /// user cancels or no front end answers.
        /// </summary>
        public bool Save()
        {
            var dialog = new SaveFileDialogEventArgs { Title = "Save " + this.Title };
            Communicator.InvokeSaveFileDialog(this, dialog);
            if (dialog.MessageBoxResult != MessageBoxEventArgs.MessageBoxResults.OK)
            {
                return false;
            }
            Communicator.InvokeWriteFile(this, new WriteFileEventArgs { File = dialog.ChosenFileName, Data = Encoding.UTF8.GetBytes(this.ToString()) });
            return true;
        }

        public static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return "";
                case bool flag:
                    return flag ? "Yes" : "No";
                case DateTime date:
                    return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                case TimeSpan time:
                    return time.ToDisplayTime();
                case Enum item:
                    return item.ToDisplay();
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Hours and minutes of a total, which may run past a day: 27 h 5 min gives "27:05".
        /// </summary>
        public static string Duration(TimeSpan total)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}", (int)total.TotalHours, total.Minutes);
        }

        /// <summary>
        /// Counts per key, in key order, for the "by type" tables.
        /// </summary>
        public static IEnumerable<object[]> Counts(IEnumerable<string> keys)
        {
            return keys.GroupBy(k => k).OrderBy(g => g.Key).Select(g => new object[] { g.Key, g.Count() });
        }
    }
}
