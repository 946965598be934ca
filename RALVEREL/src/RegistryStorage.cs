/*
 * Stores string pairs under a fixed subkey of the current user's Windows registry. Both the name
 * and the value are UTF-8 encoded and then Base64 encoded, so any text can serve as a value name.
 * Every method swallows exceptions and reports false or an empty string.
 */
using Microsoft.Win32;
using System;
using System.Text;

public static class RegistryStorage
{        
    static readonly string subKey = "SOFTWARE\\Example Vendor\\Example App";       

    public static bool HasRegistryEntry()
    {
        try
        {
            // CreateSubKey opens or creates the subkey, so even this check creates it. The method
            // returns true only when at least one value is stored.
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey)?.ValueCount > 0;
        }
        catch(Exception e)
        {
            return false;
        }
    }

    public static bool IsRegistryValueEqual(string key, string checkValue)
    {
        try
        {
            var value = LoadRegistryValue(key);
            return String.Equals(value, checkValue);
        }
        catch (Exception e)
        {
            return false;
        }

    }
    public static bool SaveRegistryValue(string key, string value)
    {
        try
        {
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey, true)?.SetValue(Convert.ToBase64String(Encoding.UTF8.GetBytes(key)), Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
            return true;
        }
        catch (Exception e)
        {
            return false;
        }
    }
    public static string LoadRegistryValue(string key)
    {

        try
        {
            var regKeyStr = Convert.ToBase64String(Encoding.UTF8.GetBytes(key));
            // A missing value loads as an empty string, just like a stored empty string, so
            // IsRegistryValueEqual(key, "") is true for a key that was never saved.
            var reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey, false);
            var regvalue = reg?.GetValue(regKeyStr);
            return regvalue == null ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(regvalue.ToString()));

        }
        catch (Exception e)
        {
            return string.Empty;
        }
    }
}
