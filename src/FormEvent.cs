/*
 * Domain event records announcing that a form was created, updated or deleted.
 */
using dalrimex.Infrastructure.DomainEvent;

namespace dalrimex.ApplicationEvent.CustomFields;

public static class FormEvent
{
    public record Created(Guid Id, string Label, ushort Order, Guid OperationId) : DomainEvent;
    public record Updated(Guid Id, string Label, ushort Order, Guid OperationId) : DomainEvent;
    /// <summary>
    /// Deletion carries only the id.
    /// </summary>
    public record Deleted(Guid Id) : DomainEvent;
}
