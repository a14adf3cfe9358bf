// Stand-in for the maker's dalrimex.Infrastructure.DomainEvent package: the base record of the
// root FieldEvent, FormEvent and ItemEvent and of Replication.BlockEvent, which use none of its members.
namespace dalrimex.Infrastructure.DomainEvent;

public abstract record DomainEvent;
