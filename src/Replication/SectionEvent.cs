/*
 * Section lifecycle domain events as nested records deriving from DomainEventBase; Created and
 * Updated carry identical data, while Deleted carries only the identifier.
 */
using System;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Core.Base.DomainEvent;

namespace dalrimex.ApplicationEvent.CustomFields.Replication;

public static class SectionEvent
{
    /// <summary>
    /// Order is a ushort, so it ranges 0 to 65535.
    /// </summary>
    public record Created(Guid Id, string Key, string Label, ushort Order, DisplayScope DisplayScope, Guid FormId) : DomainEventBase;
    public record Updated(Guid Id, string Key, string Label, ushort Order, DisplayScope DisplayScope, Guid FormId) : DomainEventBase;
    public record Deleted(Guid Id) : DomainEventBase;
}
