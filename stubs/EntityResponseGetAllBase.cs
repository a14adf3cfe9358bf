// Stand-in for the maker's dalrimex.Bus.Saga package: the base record of every get-all response,
// carrying the list of entities (ids or Data records) that the response answers with.
namespace dalrimex.Bus.Saga;

public abstract record EntityResponseGetAllBase<T>
{
    public List<T> Entities { get; init; } = new();
}
