/*
 * Turns camel-case identifiers and enum members into spaced display text. For enum members, an
 * EnumCodeAttribute's FullName replaces the generated text as it is.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using JalviLia.Base.Attributes;

namespace JalviLia.Base
{
    public static class Conversions
    {
        /// <summary>
        /// A space goes before each uppercase letter. For example, "firstName" becomes "first
        /// Name". When removeSpecialCharacters is true, characters that are not letters or digits
        /// are dropped first.
        /// </summary>
        public static string CamelCaseToDisplay(this string camelCaseString, bool removeSpecialCharacters = false)
        {
            var newStringBuilder = new StringBuilder();

            foreach (var character in camelCaseString)
            {
                if (!removeSpecialCharacters || char.IsLetterOrDigit(character))
                {
                    if (char.IsUpper(character))
                    {
                        newStringBuilder.Append(" ");
                    }

                    newStringBuilder.Append(character);

                }

            }

            // An uppercase first character always gets a space before it, so that space is
            // removed. For example, "FirstName" becomes " First Name" and then "First Name".
            if ((camelCaseString != null) && (camelCaseString.Length > 0) && char.IsUpper(camelCaseString[0]))
            {
                newStringBuilder.Remove(0, 1);
            }

            return newStringBuilder.ToString();
        }

        public static string RemoveAllWhitespaces(this string aString)
        {
            // Only the space character is removed; tabs and newlines stay.
            return aString.Replace(" ", string.Empty);
        }

        public static IEnumerable<string> EnumValuesToDisplayString(Type enumToConvert)
        {
            foreach (Enum item in Enum.GetValues(enumToConvert))
            {
                string displayString = CamelCaseToDisplay(item.ToString());

                // When the attribute is present, its text is used without adding spaces.
                var enumCodeAttribute = item.GetType().GetRuntimeField(item.ToString()).GetCustomAttribute<EnumCodeAttribute>();

                if (enumCodeAttribute != null)
                {
                    displayString = enumCodeAttribute.FullName;
                }

                yield return displayString;
            }
        }
    }

    

}
