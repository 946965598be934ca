/*
 * Binding converter that maps a permission value to a localized balance label, in one direction
 * only.
 */
using System;
using Loxodon.Framework.Binding.Converters;

public class LabelConverter : IConverter<string, string>, IConverter
{
    public string Convert(string input)
    {
        // Manager or master permissions get "label_club_chips", and any other value gets
        // "label_agent_balance".
        if (!ClubPermissions.IsManagerOrMaster(input))
        {
            return Singleton2<LocalizationManager>.Instance.Translate("label_agent_balance");
        }

        return Singleton2<LocalizationManager>.Instance.Translate("label_club_chips");
    }

    public object Convert(object value)
    {
        if (value is string str)
        {
            return Convert(str);
        }

        // A value that is not a string, including null, gives an empty label.
        return string.Empty;
    }

    public object ConvertBack(object value)
    {
        // Both ConvertBack overloads throw NotSupportedException, so only source-to-view binding
        // can use this converter.
        throw new NotSupportedException();
    }

    public string ConvertBack(string value)
    {
        throw new NotSupportedException();
    }
}
