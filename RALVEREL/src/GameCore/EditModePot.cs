/*
 * Serializable EditMode subclass that adds no members of its own.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [Serializable]
    public class EditModePot : EditMode
    {
    }
}
