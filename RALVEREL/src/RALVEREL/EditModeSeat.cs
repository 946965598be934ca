/*
 * Declares a serializable EditMode subtype that adds no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using System;

namespace RALVEREL{
[Serializable]
public class EditModeSeat : EditMode
{

}

}
