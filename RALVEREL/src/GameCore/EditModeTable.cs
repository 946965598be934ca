/*
 * Serializable EditMode subtype that declares no members of its own.
 */
using System;

namespace RALVEREL
{
    [Serializable]
    public class EditModeTable : EditMode
    {
    }
}
