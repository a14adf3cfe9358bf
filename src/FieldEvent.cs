/*
 * Defines three immutable event records that are published through MediatR, where each
 * INotification can reach any number of handlers. Created and Updated carry the same complete
 * snapshot of a field, while Deleted carries only its identifier.
 */
using System;

using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.Infrastructure.DomainEvent;
using MediatR;

namespace dalrimex.ApplicationEvent.CustomFields;

/// <summary>
/// The static class only groups the records, so callers refer to them as FieldEvent.Created,
/// FieldEvent.Updated and FieldEvent.Deleted.
/// </summary>
public static class FieldEvent
{
    /// <summary>
    /// Positional record: every argument must be passed in this order, and equality compares all of
    /// the values. Nullable members can be null when a setting is absent, and Order, as a ushort,
    /// limits positions to 0 through 65535.
    /// </summary>
    public record Created(
        Guid                            Id,
        FieldKind                       Kind,
        string                          Slug,
        string                          Label,
        string                          PlaceHolder,
        string                          Tooltip,
        string                          Legend,
        ushort                          Order,
        bool                            Required,
        string?                         Regex,
        DateKind?                       DateKind,
        string?                         Icon,
        bool?                           Decimal,
        RangeDto?                       Range,
        string?                         EmptyIcon,
        string?                         FilledIcon,
        int?                            Number,
        int?                            Rows,
        Orientation?                    Orientation,
        bool?                           IsMultiSelect,
        string?                         Text,
        Guid                            BlockId) : DomainEvent, INotification;

    /// <summary>
    /// Has the same parameters in the same order as Created, so an update carries the whole field
    /// state rather than only the values that changed.
    /// </summary>
    public record Updated(
        Guid                            Id,
        FieldKind                       Kind,
        string                          Slug,
        string                          Label,
        string                          PlaceHolder,
        string                          Tooltip,
        string                          Legend,
        ushort                          Order,
        bool                            Required,
        string?                         Regex,
        DateKind?                       DateKind,
        string?                         Icon,
        bool?                           Decimal,
        RangeDto?                       Range,
        string?                         EmptyIcon,
        string?                         FilledIcon,
        int?                            Number,
        int?                            Rows,
        Orientation?                    Orientation,
        bool?                           IsMultiSelect,
        string?                         Text,
        Guid                            BlockId) : DomainEvent, INotification;
    
    /// <summary>
    /// Only the identifier is sent, so a handler has to look up any other details of the removed
    /// field itself.
    /// </summary>
    public record Deleted(Guid          Id) : DomainEvent, INotification;
}
