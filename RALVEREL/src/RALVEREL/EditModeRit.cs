/*
 * A serializable EditMode subtype that adds no members of its own.
 */
using System;
using UnityEngine;

namespace RALVEREL {
    [Serializable]
    public class EditModeRit : EditMode {
    }
}
