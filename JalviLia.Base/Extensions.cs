/*
 * Extension helpers for type matching, time and enum display text, element conversion, set filling
 * and dictionary lookup. The enum helper uses the same spacing rule as
 * Conversions.CamelCaseToDisplay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using JalviLia.Base.Attributes;

namespace JalviLia.Base
{
    public static class Extensions
    {
        /// <summary>
        /// Returns true if any listed type is the item's own type, a base class of it or an
        /// interface it implements. A null item throws NullReferenceException at GetType.
        /// </summary>
        public static bool ContainsByIs(this IEnumerable<Type> enumerable, object item)
        {
            foreach (Type aType in enumerable)
            {
                Type itemType = item.GetType();
                if (aType.IsAssignableFrom(itemType))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the Hours and Minutes components are used, so days and seconds are dropped. For
        /// example, 1 day 2 h 5 min 40 s gives "02:05".
        /// </summary>
        public static string ToDisplayTime(this TimeSpan timeSpan)
        {
            string hourStr = "";
            string minuteStr = "";


            if (timeSpan.Hours.ToString().Length == 1)
            {
                hourStr = "0" + timeSpan.Hours.ToString();
            }
            else
            {
                hourStr = timeSpan.Hours.ToString();
            }

            if (timeSpan.Minutes.ToString().Length == 1)
            {
                minuteStr = "0" + timeSpan.Minutes.ToString();
            }
            else
            {
                minuteStr = timeSpan.Minutes.ToString();
            }

            return string.Format("{0}:{1}", hourStr, minuteStr);
        }

        /// <summary>
        /// Unlike Conversions.EnumValuesToDisplayString, the EnumCodeAttribute text is also spaced
        /// here. For example, "ABC" becomes "A B C".
        /// </summary>
        public static string ToDisplay(this Enum anEnum)
        {
            var enumField = anEnum.ToString();

            var enumCodeAttribute = anEnum.GetType().GetRuntimeField(anEnum.ToString()).GetCustomAttribute<EnumCodeAttribute>();

            if (enumCodeAttribute != null)
            {
                enumField = enumCodeAttribute.FullName;
            }

            var stringBuilder = new StringBuilder();

            foreach (var character in enumField)
            {
                if (char.IsUpper(character))
                {
                    stringBuilder.Append(" ");
                }

                stringBuilder.Append(character);

            }

            if (char.IsUpper(enumField[0]))
            {
                stringBuilder.Remove(0, 1);
            }

            return stringBuilder.ToString();
        }

        public static IEnumerable As(this IEnumerable enumerable, Type asType)
        {
            foreach (var item in enumerable)
            {
                // Runs lazily: each item is converted with Convert.ChangeType only as it is
                // enumerated.
                yield return Convert.ChangeType(item, asType);
            }
        }

        public static void AddRange<T>(this HashSet<T> hashSet, IEnumerable<T> range)
        {
            foreach (T item in range)
            {
                hashSet.Add(item);
            }
        }

        public static T GetValueOrDefault<T>(this IReadOnlyDictionary<string, T> dictionary, string key)
        {
            // Returns default(T) for a missing key, for example null for reference types or 0 for
            // int.
            return dictionary.ContainsKey(key) ? dictionary[key] : default(T);
        }
    }
}
