using System;

/// <summary>
/// Untestable code is code that does not lend itself to unit testing.
/// Typically it is code that interacts with opaque external systems
/// (such as Outlook or Skype).  However, it could be more than that.
/// In any case the untestable exclusion attribute exists to allow
/// us to get a better code coverage evaluation for our code.  The goal
/// is not to test every single line of code, rather the goal is to
/// have development tested paths through the code.
/// </summary>

class UntestableAttribute : Attribute {
    /// <summary>
    /// Default constructor
    /// </summary>

    public UntestableAttribute() {
    }
}
