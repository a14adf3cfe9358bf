/*
 * Groups request and response records: commands with no properties, paired with responses derived
 * from EntityResponseGetAllBase, one typed on Guid values and one on Data entries.
 */
using MediatR;
using System;
using dalrimex.Bus.Saga;

namespace dalrimex.ApplicationEvent.CustomFields.Saga
{
    public static class BlockGetAll
    {
        public record IdsCommand;

        public record IdsResponse : EntityResponseGetAllBase<Guid>;

        /// <summary>
        /// Like IdsCommand, it carries no properties, so it holds no filter values.
        /// </summary>
        public record Command;

        public record Response : EntityResponseGetAllBase<Data>;

        public record Data
        {
            public Guid Id { get; set; }

            /// <summary>
            /// Starts as an empty string rather than null when no value is assigned.
            /// </summary>
            public string Label { get; set; } = string.Empty;

            public ushort Order { get; set; }

            public bool IsBackOfficeOnly { get; set; }

            public Guid FormId { get; set; }
        }
    }
}
