using System;
using System.Linq;
using System.Text.RegularExpressions;
using JalviLia.Base;

namespace JalviLia.Business.Base
{
    /// <summary>
    /// Fills "{Path}" placeholders from a model. A path follows relationship navigation
    /// properties ("IncidentReport.CompletedByMember.Name"); an enum path may end in ":N", where N
    /// selects its text: 0 its number, 1 its name, 2 its display text (EnumCode or spaced name).
    /// </summary>
    public static class Binding
    {
        public enum EnumOptions
        {
            /// <summary>Every enum is written as its number, whatever ":N" asks for.</summary>
            ShowIndex
        }

        private static readonly Regex _placeholder = new Regex(@"\{([^{}]+)\}");

        /// <summary>
        /// Returns the type that holds the last part of a dotted path, following the navigation
        /// properties of the parts before it. "A.B.C" on type T gives the type of T.A.B.
        /// </summary>
        public static Type GetFinalDataObjectType(string fieldPath, Type dataObjectType)
        {
            var parts = RemoveFormat(fieldPath).Split('.');
            var type = dataObjectType;

            for (int i = 0; i < parts.Length - 1; i++)
            {
                type = type.GetProperty(parts[i]).PropertyType;
            }

            return type;
        }

        public static string GetString(string template, object model, EnumOptions? options = null)
        {
            if (template == null)
            {
                return null;
            }

            return _placeholder.Replace(template, match => ValueToString(GetValue(match.Groups[1].Value, model), match.Groups[1].Value, options));
        }

        private static object GetValue(string fieldPath, object model)
        {
            object current = model;

            foreach (var part in RemoveFormat(fieldPath).Split('.'))
            {
                if (current == null)
                {
                    return null;
                }

                var property = current.GetType().GetProperty(part.Trim());

                if (property == null)
                {
                    return null;
                }

                current = property.GetValue(current);
            }

            return current;
        }

        private static string ValueToString(object value, string fieldPath, EnumOptions? options)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (value is Enum)
            {
                int format = fieldPath.Contains(':') ? int.Parse(fieldPath.Substring(fieldPath.IndexOf(':') + 1)) : 1;

                if (options == EnumOptions.ShowIndex || format == 0)
                {
                    return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())).ToString();
                }

                return format == 2 ? ((Enum)value).ToDisplay() : value.ToString();
            }

            return value.ToString();
        }

        private static string RemoveFormat(string fieldPath)
        {
            return fieldPath.Contains(':') ? fieldPath.Substring(0, fieldPath.IndexOf(':')) : fieldPath;
        }
    }
}
