// Stand-in for the maker's dalrimex.Bus.Saga.Contracts package: the parameterless command a
// service sends to say it is up.
namespace dalrimex.Bus.Saga.Contracts;

public abstract record IsUpCommand;
