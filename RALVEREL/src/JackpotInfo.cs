/*
 * Holds a single win flag, which is false until set.
 */
using UnityEngine;
using Loxodon.Log;
using Loxodon.Framework.Messaging;
using Cysharp.Threading.Tasks;

public class JackpotInfo
{
    public bool Win = false;
}
