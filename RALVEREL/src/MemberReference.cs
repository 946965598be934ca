/*
 * Reflection member paired with its type and whether it is a field.
 */
using System;
using System.Reflection;

internal struct MemberReference
{
    public MemberInfo Info;
    public bool IsField;
    public Type Type;
}
