// Stand-in for the maker's dalrimex.Core.Base.DomainEvent package: the base record of the
// Replication events, which use none of its members.
namespace dalrimex.Core.Base.DomainEvent;

public abstract record DomainEventBase;
