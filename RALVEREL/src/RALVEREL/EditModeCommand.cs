/*
 * Serializable EditMode subtype that adds no members of its own.
 */
namespace RALVEREL
{
    using System;

    [Serializable]
    public class EditModeCommand : EditMode
    {
    }
}
