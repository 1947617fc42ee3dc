/*
 * Declares two exception types for the DAO namespace, each offering the usual empty, message and
 * message-plus-inner constructors that pass straight to Exception.
 */
using System;

namespace DAO
{
    public class OutOfSyncException : Exception
    {
        public OutOfSyncException() { }
        public OutOfSyncException(string message) : base(message) { }
        public OutOfSyncException(string message, Exception inner) : base(message, inner) { }
    }

    public class ReadOnlyException : Exception
    {
        public ReadOnlyException() { }
        public ReadOnlyException(string message) : base(message) { }
        public ReadOnlyException(string message, Exception inner) : base(message, inner) { }
    }
}
