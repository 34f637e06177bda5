/*
 * Names each state of an internal reader parser; values are implicit from Started at zero, so
 * reordering members changes their numbers.
 */
namespace SolteLio.Messaging.Streams.IO;

internal enum XIOReaderParserState
{
    Started,
    StartStream,
    StreamContent,
    EndStream,
    StartElement,
    ElementContent,
    EndElement,
    Declaration,
    Comment,
    Finished,
    Invalid,
}
