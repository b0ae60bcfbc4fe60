/*
 * Holds two predefined registry hive handles as UIntPtr values for registry calls.
 */
using System;

public static class RegHive
{
    public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
    public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);
}
