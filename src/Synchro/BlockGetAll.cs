/*
 * Request/response contract for fetching all form blocks: a parameterless Command asks, and
 * Response carries Data entries.
 */
using dalrimex.Bus.Saga;

namespace dalrimex.ApplicationEvent.CustomFields.Synchro;

public static class BlockGetAll
{
    public record Command();

    public record Response : EntityResponseGetAllBase<Data>;

    public record Data
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Label starts empty rather than null.
        /// </summary>
        public string Label { get; set; } = string.Empty;
        public ushort Order { get; set; }
        public bool IsBackOfficeOnly { get; set; }
        public Guid FormId { get; set; }
    }
}
