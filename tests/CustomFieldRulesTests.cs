/*
 * Pins two CustomField rules. Html is the only kind in WithoutValueFieldKinds. Inherits returns
 * just a scope's direct parents, and an empty sequence for scopes with no entry.
 */
using dalrimex.ApplicationEvent.CustomFields.Enums;
using Xunit;

namespace dalrimex.ApplicationEvent.CustomFields.Tests;

public class CustomFieldRulesTests
{
    [Fact]
    public void Html_has_no_value_and_scopes_inherit_their_direct_parents_only()
    {
        Assert.Equal(new[] { FieldKind.Html }, CustomField.WithoutValueFieldKinds);
        Assert.Equal(new[] { Scope.Faculty }, Scope.Chair.Inherits());
        Assert.Equal(new[] { Scope.Contact }, Scope.Participant.Inherits());
    }

    [Fact]
    public void Scopes_without_an_entry_have_no_parents()
    {
        Assert.Empty(Scope.Contact.Inherits());
        Assert.Empty(Scope.Session.Inherits());
    }
}
