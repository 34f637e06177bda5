/*
 * A single-method contract that turns an input string into its prepared form under one profile.
 */
using System;

namespace SolteLio.Messaging.Stringprep;

public interface IXStringprepProfile
{
    String Prepare(String input);
}
