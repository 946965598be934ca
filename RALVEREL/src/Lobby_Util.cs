/*
 * Loads the "Localization/All" text asset from Resources and returns its text; if the asset is
 * missing, the cast yields null and reading text throws.
 */
using UnityEngine;

public static class Lobby_Util
{
    public static string LoadAllText()
    {
        return (Resources.Load("Localization/All", typeof(TextAsset)) as TextAsset).text;
    }
}
