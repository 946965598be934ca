/*
 * A serializable Unity event that passes a Sign in with Apple result to listeners.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace UnityEngine.SignInWithApple
{
    [Serializable]
    public class SignInWithAppleEvent : UnityEvent<SignInWithApple.SignInWithAppleResult>
    {
    }
}
