using dalrimex.Infrastructure.DomainEvent;

namespace dalrimex.ApplicationEvent.CustomFields.Replication
{
    public static class BlockEvent
    {
        /// <summary>
        /// Created and Updated carry every BlockGetAll.Data field, so a receiver can rebuild a
        /// block's state from the event alone; Deleted needs only the id.
        /// </summary>
        public record Created(Guid Id, string Label, ushort Order, bool IsBackOfficeOnly, Guid FormId) : DomainEvent;

        public record Updated(Guid Id, string Label, ushort Order, bool IsBackOfficeOnly, Guid FormId) : DomainEvent;

        public record Deleted(Guid Id) : DomainEvent;
    }
}
