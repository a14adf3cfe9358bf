/*
 * Defines MediatR notification records for items of a field list: Created and Updated carry the
 * item's Id, Key, Label, Order, owning FieldListId and optional ParentItemId, and Deleted carries
 * only the Id. Each record pairs an explicit constructor with a Deconstruct in the same order and
 * exposes init-only properties.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Replication;

using System;
using Core.Base.DomainEvent;
using MediatR;

public static class ItemEvent
{
    public record Created : DomainEventBase, INotification
    {
        /// <summary>
        /// Unlike the form events, Key comes before Label here; both are strings, so arguments
        /// passed in the form events' order compile but land swapped.
        /// </summary>
        public Created(Guid Id, string Key, string Label, ushort Order, Guid FieldListId, Guid? ParentItemId)
        {
            this.Id = Id;
            this.Key = Key;
            this.Label = Label;
            this.Order = Order;
            this.FieldListId = FieldListId;
            this.ParentItemId = ParentItemId;
        }

        public Guid Id { get; init; }
        public string Key { get; init; }
        public string Label { get; init; }
        public ushort Order { get; init; }
        public Guid FieldListId { get; init; }
        /// <summary>
        /// Nullable, so an item can be published without a parent item id, whereas FieldListId has
        /// to be supplied.
        /// </summary>
        public Guid? ParentItemId { get; init; }

        public void Deconstruct(out Guid Id, out string Key, out string Label, out ushort Order,
            out Guid FieldListId, out Guid? ParentItemId)
        {
            Id = this.Id;
            Key = this.Key;
            Label = this.Label;
            Order = this.Order;
            FieldListId = this.FieldListId;
            ParentItemId = this.ParentItemId;
        }
    }

    public record Updated : DomainEventBase, INotification
    {
        /// <summary>
        /// Takes the same six values as Created in the same order, so a handler can deconstruct
        /// either event the same way.
        /// </summary>
        public Updated(Guid Id, string Key, string Label, ushort Order, Guid FieldListId, Guid? ParentItemId)
        {
            this.Id = Id;
            this.Key = Key;
            this.Label = Label;
            this.Order = Order;
            this.FieldListId = FieldListId;
            this.ParentItemId = ParentItemId;
        }

        public Guid Id { get; init; }
        public string Key { get; init; }
        public string Label { get; init; }
        public ushort Order { get; init; }
        public Guid FieldListId { get; init; }
        public Guid? ParentItemId { get; init; }

        public void Deconstruct(out Guid Id, out string Key, out string Label, out ushort Order,
            out Guid FieldListId, out Guid? ParentItemId)
        {
            Id = this.Id;
            Key = this.Key;
            Label = this.Label;
            Order = this.Order;
            FieldListId = this.FieldListId;
            ParentItemId = this.ParentItemId;
        }
    }

    public record Deleted : DomainEventBase, INotification
    {
        /// <summary>
        /// Only the Id is carried, so a handler must locate the item by that value alone.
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
