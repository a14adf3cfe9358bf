/*
 * Defines the message contracts for fetching all custom fields at once. There are two empty
 * command records, and each is paired with a response built on EntityResponseGetAllBase:
 * IdsResponse carries only Guid identifiers, and Response carries full Data items. The commands
 * carry no properties.
 */
using dalrimex.Bus.Saga;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.CustomFields.Dtos;

namespace dalrimex.ApplicationEvent.CustomFields.Saga;

public static class FieldGetAll
{
    public record IdsCommand;

    /// <summary>
    /// Typed with Guid, so each item is only a field identifier and not its settings.
    /// </summary>
    public record IdsResponse : EntityResponseGetAllBase<Guid>;

    public record Command;

    public record Response : EntityResponseGetAllBase<Data>;

    public record Data
    {
        /// <summary>
        /// Sets the non-nullable strings to empty so a newly built instance holds no null in them.
        /// PlaceHolder is declared nullable but also starts empty, so it is null only when
        /// explicitly assigned.
        /// </summary>
        public Data()
        {
            Key         = string.Empty;
            Label       = string.Empty;
            PlaceHolder = string.Empty;
            Tooltip     = string.Empty;
            Legend      = string.Empty;
            Regex       = string.Empty;
        }
        public             Guid          Id                { get; set; }
        public             FieldKind     Kind              { get; set; }
        public             string        Key               { get; set; }
        public             string        Label             { get; set; }
        public             string?       PlaceHolder       { get; set; }
        public             string        Tooltip           { get; set; }
        public             string        Legend            { get; set; }
        /// <summary>
        /// A ushort, so the order value is limited to 0 through 65535 and cannot be negative.
        /// </summary>
        public             ushort        Order             { get; set; }
        public             bool          Required          { get; set; }
        public             string        Regex             { get; set; }
        public             Guid?         InheritsValueOfId { get; set; }
        public             bool          IsReadOnly        { get; set; }
        /// <summary>
        /// These nullable members stay null unless they are set.
        /// </summary>
        public             DateKind?     DateKind          { get; set; }
        public             string?       Icon              { get; set; }
        public             bool?         Decimal           { get; set; }
        public             RangeDto?     Range             { get; set; }
        public             string?       EmptyIcon         { get; set; }
        public             string?       FilledIcon        { get; set; }
        public             int?          Number            { get; set; }
        public             int?          Rows              { get; set; }
        public             Orientation?  Orientation       { get; set; }
        public             bool?         IsMultiSelect     { get; set; }
        public             string?       Text              { get; set; }
        public             DisplayScope  DisplayScope      { get; set; }
        /// <summary>
        /// Not nullable, so an unset SectionId is Guid.Empty rather than null.
        /// </summary>
        public             Guid          SectionId         { get; set; }
    }
}
