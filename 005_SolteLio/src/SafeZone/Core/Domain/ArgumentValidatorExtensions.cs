/*
 * Extension methods on ArgumentValidator that check an XServerId against XSafeZone.IsAllianceId
 * and return the same value, so a caller can validate and assign in one expression. IsAllianceId
 * and IsNotAllianceId first call validator.IsNotNull; IsAllianceIdOrNull and IsNullOrSafeZoneId
 * let null through. A failed check throws ArgumentException.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Validation;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Domain;

[DebuggerStepThrough]
public static class ArgumentValidatorExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static XServerId IsAllianceId(
        this ArgumentValidator validator
      , [NotNull] string name
      , XServerId value)
    {
        validator.IsNotNull(name, value);

        // Runs only after the null check, so IsAllianceId never receives null here.
        if (!XSafeZone.IsAllianceId(value))
            throw new ArgumentException($"'{value}' must end with '.alliance'.");

        return value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static XServerId IsAllianceIdOrNull(
        this ArgumentValidator validator
      , [NotNull] string name
      , XServerId value)
    {
        // Null short-circuits before IsAllianceId is called and is returned unchanged.
        if (value != null && !XSafeZone.IsAllianceId(value))
            throw new ArgumentException($"'{value}' must end with '.alliance'.");

        return value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static XServerId IsNotAllianceId(
        this ArgumentValidator validator
      , [NotNull] string name
      , XServerId value)
    {
        validator.IsNotNull(name, value);

        if (XSafeZone.IsAllianceId(value))
            throw new ArgumentException($"'{value}' must not end with '.alliance'.");

        return value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static XServerId IsNullOrSafeZoneId(
        this ArgumentValidator validator
      , [NotNull] string name
      , XServerId value)
    {
        // The inverse of IsAllianceIdOrNull: null passes, and a non-null value passes only when
        // IsAllianceId returns false.
        if (value != null && XSafeZone.IsAllianceId(value))
            throw new ArgumentException($"'{value}' must not end with '.alliance'.");

        return value;
    }
}
