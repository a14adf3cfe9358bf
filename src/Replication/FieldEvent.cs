/*
 * Defines three field-change messages as nested records, each deriving from DomainEventBase and
 * implementing MediatR's INotification so it can be published to notification handlers.
 */
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Core.Base.DomainEvent;
using MediatR;

namespace dalrimex.ApplicationEvent.CustomFields.Replication;

public static class FieldEvent
{
    /// <summary>
    /// Carries the field's complete state rather than a diff; as a positional record it compares by
    /// value across every parameter.
    /// </summary>
    public record Created(Guid Id, FieldKind Kind, string Key, string Label, string PlaceHolder, string Tooltip, string Legend, ushort Order, bool Required, string Regex, DateKind? DateKind, string Icon, bool? Decimal, RangeDto Range, string EmptyIcon, string FilledIcon, int? Number, int? Rows, Orientation? Orientation, bool? IsMultiSelect, string Text, bool IsReadOnly, DisplayScope DisplayScope, Guid SectionId, Guid? InheritsValueOfId) : DomainEventBase, INotification;
    
    /// <summary>
    /// Mirrors Created's parameters exactly, so adding a field property means changing both
    /// records.
    /// </summary>
    public record Updated(Guid Id, FieldKind Kind, string Key, string Label, string PlaceHolder, string Tooltip, string Legend, ushort Order, bool Required, string Regex, DateKind? DateKind, string Icon, bool? Decimal, RangeDto Range, string EmptyIcon, string FilledIcon, int? Number, int? Rows, Orientation? Orientation, bool? IsMultiSelect, string Text, bool IsReadOnly, DisplayScope DisplayScope, Guid SectionId, Guid? InheritsValueOfId) : DomainEventBase, INotification;
    
    /// <summary>
    /// Carries only the Id, so handlers get nothing else about the removed field.
    /// </summary>
    public record Deleted(Guid Id) : DomainEventBase, INotification;
}
