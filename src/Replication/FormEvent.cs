/*
 * Defines three MediatR notification records for a custom form: Created and Updated each carry the
 * same seven values, set by an explicit constructor and read back in the same order by
 * Deconstruct, while Deleted carries only the form Id. Each derives from DomainEventBase and
 * implements INotification, so publishing one reaches every handler registered for that type. The
 * properties are init-only, so a changed event can only be made as a with-expression copy.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Replication;

using System;
using Core.Base.DomainEvent;
using Enums;
using MediatR;

/// <summary>
/// Notifications published through MediatR when a custom form changes; handlers elsewhere use
/// them to keep their copies of the form in step.
/// </summary>
public static class FormEvent
{
    public record Created : DomainEventBase, INotification
    {
        /// <summary>
        /// Label and Key are both strings, so swapping these two arguments compiles and silently
        /// exchanges them.
        /// </summary>
        public Created(Guid Id, Scope Scope, string Label, string Key, ushort Order, DisplayScope DisplayScope,
            Guid OperationId)
        {
            this.Id = Id;
            this.Scope = Scope;
            this.Label = Label;
            this.Key = Key;
            this.Order = Order;
            this.DisplayScope = DisplayScope;
            this.OperationId = OperationId;
        }

        public Guid Id { get; init; }
        public Scope Scope { get; init; }
        public string Label { get; init; }
        public string Key { get; init; }
        /// <summary>
        /// A ushort, so values run from 0 to 65535; an unchecked cast from a larger int wraps, for
        /// example 70000 becomes 4464.
        /// </summary>
        public ushort Order { get; init; }
        public DisplayScope DisplayScope { get; init; }
        public Guid OperationId { get; init; }

        /// <summary>
        /// Matches the constructor's order so positional deconstruction such as var (id, scope,
        /// label, key, order, display, op) = e works; when a value is added, update both lists
        /// together.
        /// </summary>
        public void Deconstruct(out Guid Id, out Scope Scope, out string Label, out string Key, out ushort Order,
            out DisplayScope DisplayScope, out Guid OperationId)
        {
            Id = this.Id;
            Scope = this.Scope;
            Label = this.Label;
            Key = this.Key;
            Order = this.Order;
            DisplayScope = this.DisplayScope;
            OperationId = this.OperationId;
        }
    }

    public record Updated : DomainEventBase, INotification
    {
        /// <summary>
        /// Carries the full form state rather than a diff, so a handler can overwrite its copy
        /// without reading the previous one.
        /// </summary>
        public Updated(Guid Id, Scope Scope, string Label, string Key, ushort Order, DisplayScope DisplayScope,
            Guid OperationId)
        {
            this.Id = Id;
            this.Scope = Scope;
            this.Label = Label;
            this.Key = Key;
            this.Order = Order;
            this.DisplayScope = DisplayScope;
            this.OperationId = OperationId;
        }

        public Guid Id { get; init; }
        public Scope Scope { get; init; }
        public string Label { get; init; }
        public string Key { get; init; }
        public ushort Order { get; init; }
        public DisplayScope DisplayScope { get; init; }
        public Guid OperationId { get; init; }

        /// <summary>
        /// Same shape as Created's Deconstruct, so a handler can unpack either event with identical
        /// code.
        /// </summary>
        public void Deconstruct(out Guid Id, out Scope Scope, out string Label, out string Key, out ushort Order,
            out DisplayScope DisplayScope, out Guid OperationId)
        {
            Id = this.Id;
            Scope = this.Scope;
            Label = this.Label;
            Key = this.Key;
            Order = this.Order;
            DisplayScope = this.DisplayScope;
            OperationId = this.OperationId;
        }
    }

    public record Deleted : DomainEventBase, INotification
    {
        /// <summary>
        /// Only the Id is carried, so a handler must locate its copy by that value alone.
        /// </summary>
        public Deleted(Guid Id)
        {
            this.Id = Id;
        }

        public Guid Id { get; init; }

        public void Deconstruct(out Guid Id)
        {
            Id = this.Id;
        }
    }
}
