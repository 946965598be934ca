/*
 * Adds nothing of its own and inherits all behaviour from ItemSizeProvider.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DerivedStub : ItemSizeProvider
{
}
