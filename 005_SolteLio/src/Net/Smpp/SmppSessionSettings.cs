/*
 * Holds the timing and limit values that tune an SMPP session, on a Sealable base. Contract
 * attributes constrain each property: the two TimeSpan values must be zero or more, and every
 * count must be greater than zero. Field initializers supply the defaults, so an instance built
 * without setting anything is already within these ranges.
 */
using SolteLio.ComponentModel;
using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.Net.Smpp;

/// <summary>
///   Settings used to configure the behavior of SMPP sessions.
/// </summary>
public class SmppSessionSettings : Sealable
{
  /// <summary>
  ///   The default value for <see cref="EnquireLinkDelay"/>.
  /// </summary>
  public static readonly TimeSpan DefaultEnquireLinkDelay = TimeSpan.FromSeconds(60);

  /// <summary>
  ///   The default value for <see cref="EnquireLinkResponseTimeout"/>.
  /// </summary>
  public static readonly TimeSpan DefaultEnquireResponseTimeout = TimeSpan.FromSeconds(60);

  /// <summary>
  /// Zero is accepted for both delays, unlike the counts below, which must be at least one.
  /// </summary>
  [GreaterThanOrEqualToTimeSpanZero]
  public TimeSpan EnquireLinkDelay
  {
    get => _enquireLinkDelay;
    set => _enquireLinkDelay = value;
  }

  [GreaterThanOrEqualToTimeSpanZero]
  public TimeSpan EnquireLinkResponseTimeout
  {
    get => _enquireLinkResponseTimeout;
    set => _enquireLinkResponseTimeout = value;
  }

  [GreaterThan(0)]
  public int MaxConcurrentIncomingRequests
  {
    get => _maxConcurrentIncomingRequests;
    set => _maxConcurrentIncomingRequests = value;
  }

  [GreaterThan(0)]
  public int MaxPacketsPerReceive
  {
    get => _maxPacketsPerReceive;
    set => _maxPacketsPerReceive = value;
  }

  [GreaterThan(0)]
  public int MaxPacketsPerSend
  {
    get => _maxPacketsPerSend;
    set => _maxPacketsPerSend = value;
  }

  [GreaterThan(0)]
  public int MaxQueuedIncomingRequests
  {
    get => _maxQueuedIncomingRequests;
    set => _maxQueuedIncomingRequests = value;
  }

  [GreaterThan(0)]
  public int MaxSendsPerSecond
  {
    get => _maxSendsPerSecond;
    set => _maxSendsPerSecond = value;
  }

  /// <summary>
  /// Both delays start at the public defaults of 60 seconds; the count limits start at 10 or 100 as
  /// written.
  /// </summary>
  private TimeSpan _enquireLinkDelay = DefaultEnquireLinkDelay;
  private TimeSpan _enquireLinkResponseTimeout = DefaultEnquireResponseTimeout;
  private int _maxConcurrentIncomingRequests = 10;
  private int _maxPacketsPerReceive = 100;
  private int _maxPacketsPerSend = 100;
  private int _maxQueuedIncomingRequests = 100;
  private int _maxSendsPerSecond = 10;
}
