/*
 * Describes one list menu entry: its type is Open, Delete or Custom, and a Custom entry supplies
 * its own display text and action type. An entry can also carry an optional enabling condition and
 * a data dictionary, which starts out empty.
 */
using JalviLia.Business.Base.Expression.Condition;
using System;
using System.Collections.Generic;

namespace JalviLia.Business.Base.ListInfo
{
    public class ListMenu
    {
        public enum MenuTypes { Open = 0, Delete, Custom }

        public MenuTypes MenuType { get; set; }
        public string CustomDisplayText { get; set; }
        public Type CustomAction { get; set; }
        public ICondition EnabledCondition { get; set; }
        public Dictionary<string, object> Data { get; set; } = new Dictionary<string, object>();
    }
}
