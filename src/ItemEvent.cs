/*
 * Domain event records announcing that a list item was created, updated or deleted.
 */
using dalrimex.Infrastructure.DomainEvent;

namespace dalrimex.ApplicationEvent.CustomFields;

public static class ItemEvent
{
    public record Created(Guid Id, string Label, ushort Order, Guid FieldListId) : DomainEvent;
    public record Updated(Guid Id, string Label, ushort Order, Guid FieldListId) : DomainEvent;
    /// <summary>
    /// Deletion carries only the item id.
    /// </summary>
    public record Deleted(Guid Id) : DomainEvent;
}
