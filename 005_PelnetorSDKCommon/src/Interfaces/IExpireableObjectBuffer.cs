/*
 * Buffer of expireable values addressed by key, with add, add-or-update, removal, clearing,
 * indexer access and Start/Stop control.
 */
using Pelnetor.SDK.Interfaces.Interfaces;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// An expirable list of data T.
/// </summary>
public interface IExpireableObjectBuffer<TKey, TValue>
    where TValue : class, IExpireable
{
    /// <summary>
    /// Period between expiry checks; it is settable, so the check rate can be changed.
    /// </summary>
    int CheckExpiredPeriod { get; set; }

    List<TValue> Buffer { get; }

    bool TryGetValue(TKey key, out TValue data);

    bool Add(TValue data);

    TValue AddOrUpdate(TValue data);

    /// <summary>
    /// Both Remove overloads default callRemoveAction to false, so the remove action runs only when
    /// a caller passes true.
    /// </summary>
    TValue Remove(TKey key, bool callRemoveAction = false);

    TValue Remove(TValue data, bool callRemoveAction = false);

    void Start();

    void Stop();

    void Clear();

    TValue this[TKey key] { get; set; }
}
