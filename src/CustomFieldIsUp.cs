/*
 * Declares a record that is an IsUpCommand and adds no members.
 */
using dalrimex.Bus.Saga.Contracts;

namespace dalrimex.ApplicationEvent.CustomFields;

public record CustomFieldIsUp : IsUpCommand;
